// Stand-in for the Solribex.Mathematics.Model dimension types: plain value structs with the members the app calls.
namespace Solribex.Mathematics.Model.Dimensions
{
    public readonly record struct Percent(float Value)
    {
        public static Percent Zero => new(0);

        public override string ToString() => Value.ToString();
    }

    public readonly record struct Metre(double Value)
    {
        public static Metre Zero => new(0);

        public override string ToString() => Value.ToString();
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Length
{
    public readonly record struct Kilometre(double Value) : IFormattable
    {
        public static Kilometre Zero => new(0);

        public string ToString(string? format, IFormatProvider? formatProvider) => Value.ToString(format, formatProvider);

        public override string ToString() => Value.ToString();
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Area
{
    public readonly record struct Hectare(double Value)
    {
        public static Hectare Zero => new(0);

        public override string ToString() => Value.ToString();
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Speed
{
    public readonly record struct KilometrePerHour(double Value)
    {
        public static KilometrePerHour Zero => new(0);

        public override string ToString() => Value.ToString();
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Time
{
    public readonly record struct Second(float Value)
    {
        public static Second Zero => new(0);

        public override string ToString() => Value.ToString();
    }

    public readonly record struct Minute(double Value)
    {
        public static Minute Zero => new(0);

        /// <summary>Shows the minutes, e.g. "12.50 min".</summary>
        public override string ToString() => $"{Value:0.00} min";
    }
}
