/*
 * Turns measurement values from the mathematics model, plus a few plain numbers and colours, into
 * the text, floats and brushes that Avalonia bindings display. Two IValueConverter classes handle
 * two-way text editing, so their ConvertBack parses typed text back into a Metre or Percent. The
 * static class exposes one-way FuncValueConverter instances as properties that views can reference
 * directly, each created once by its property initializer. Most of them turn a null input into 0,
 * "0" or a fixed placeholder instead of failing the binding.
 */
using System;
using System.Drawing;
using System.Globalization;

using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Media;

using Solribex.Mathematics.Model.Dimensions;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Converters;


public class ConvertMetreToString : IValueConverter
{
    /// <summary>
    /// Null becomes empty text so the field shows blank, while a value of any other type passes
    /// through unchanged.
    /// </summary>
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {

        if (value is null) return string.Empty;

        if (value is not Metre result) return value;

        // The number uses the current thread culture, not the binding's culture argument.
        return $"{result.Value}";
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {

        // Null or non-string input reads back as zero rather than failing the binding.
        if (value is not string text)
        {
            return Metre.Zero;
        }
        else
        {
            // Empty or unparseable text leaves the value as it was. Parsing uses the current thread
            // culture, so "1.5" and "1,5" depend on the device locale.
            return double.TryParse(text, out var result)
                ? new Metre(result)
                : BindingOperations.DoNothing;
        }
    }
}

public class ConvertPercentToString : IValueConverter
{
    /// <summary>
    /// Same rules as the metre converter: null gives empty text, other types pass through, and the
    /// number is formatted with the current thread culture.
    /// </summary>
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {

        if (value is null) return string.Empty;

        if (value is not Percent result) return value;

        return $"{result.Value}";
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {

        // Non-string input reads back as Percent.Zero; text that float.TryParse rejects, empty
        // text included, returns DoNothing so the bound Percent keeps its value. Parsing uses the
        // current thread culture.
        if (value is not string text)
        {
            return Percent.Zero;
        }
        else
        {
            return float.TryParse(text, out var result)
                ? new Percent(result)
                : BindingOperations.DoNothing;
        }
    }
}

public static class ConvertersColheita
{
    /// <summary>
    /// Rounds to two decimals for display, so 12.3456 becomes 12.35; null shows as 0.
    /// </summary>
    public static FuncValueConverter<Hectare?, float?> HectareToFloatConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? float.Round((float)num.Value.Value, 2)
            : 0;
    });

    /// <summary>
    /// Multiplies the underlying value by 100 before rounding, so 0.1234 gives "12.34"; invariant
    /// culture keeps the decimal point whatever the device locale.
    /// </summary>
    public static FuncValueConverter<Kilometre?, string?> KmSquareToHectareToStringConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? float.Round((float)num.Value.Value * 100, 2).ToString(CultureInfo.InvariantCulture)
            : "0";
    });

    public static FuncValueConverter<Kilometre?, float?> KmSquareToHectareToFloatConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? float.Round((float)num.Value.Value * 100, 2)
            : 0;
    });

    public static FuncValueConverter<int?, string?> IntToStringConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? num.Value.ToString(CultureInfo.InvariantCulture)
            : "0";
    });

    public static FuncValueConverter<Kilometre?, float?> KilometerToFloatConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? float.Round((float)num.Value.Value, 2)
            : 0;
    });

    public static FuncValueConverter<Metre?, float?> MeterToFloatConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? float.Round((float)num.Value.Value, 2)
            : 0;
    });

    /// <summary>
    /// The cast to int drops the fraction toward zero, so 12.9 shows as 12 even though the result
    /// type is float.
    /// </summary>
    public static FuncValueConverter<KilometrePerHour?, float?> KilometerPerHourToFloatConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? (int)num.Value.Value
            : 0;
    });

    public static FuncValueConverter<KilometrePerHour?, string?> KilometerPerHourToStringConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? num.Value.Value.ToString(CultureInfo.InvariantCulture)
            : "0";
    });

    /// <summary>
    /// The pattern is applied to the Kilometre value itself rather than to its Value, and
    /// interpolation uses the current culture, unlike the invariant-culture converters around it.
    /// </summary>
    public static FuncValueConverter<Kilometre?, string?> KilometerToStringConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? $"{num.Value:##,##0.00}"
            : "0";
    });

    public static FuncValueConverter<ushort?, float?> UshortToFloatConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? (float)num
            : 0;
    });

    public static FuncValueConverter<ushort?, string?> UshortToStringConverter { get; } = new((num) =>
    {

        return num.HasValue
            ? num.Value.ToString(CultureInfo.InvariantCulture)
            : "0";
    });

    public static FuncValueConverter<Second?, string?> SecondToHourToStringConverter { get; } = new((num) =>
    {

        if (!num.HasValue) return "00h:00m";

        float seconds = num.Value.Value;

        // Whole hours first, then whole minutes from the remainder; leftover seconds are dropped.
        // For 3725 s: hours 1, remainder 125, minutes 2, giving "01h:02m".
        int hours = (int)(seconds / 3600);
        seconds = seconds % 3600;

        int minutes = (int)(seconds / 60);

        // Pads single digits to two places; 100 hours or more simply show all their digits.
        string hh = hours < 10
            ? $"0{hours}"
            : $"{hours}";

        string mm = minutes < 10
            ? $"0{minutes}"
            : $"{minutes}";

        return $"{hh}h:{mm}m";
    });

    public static FuncValueConverter<System.Drawing.Color?, IBrush> ColorToIBrushConverter { get; } = new((color) =>
    {

        // Copies alpha, red, green and blue into an Avalonia colour and makes a new brush on each
        // conversion; null yields the shared transparent brush.
        return color.HasValue
            ? new SolidColorBrush(new Avalonia.Media.Color(color.Value.A, color.Value.R, color.Value.G, color.Value.B))
            : Brushes.Transparent;
    });

    public static FuncValueConverter<float, float?> FloatMeterToFloatCentimeterConverter { get; } = new((num) =>
    {
        // Metres to centimetres at one decimal: 1.234 becomes 123.4. Input is non-nullable, unlike
        // most converters here.
        return float.Round(num * 100, 1);
    });

    public static FuncValueConverter<Percent, string?> PercentStringConverter { get; } = new((num) =>
    {
        // Rounding does not pad zeros, so 7.5 shows as "7.5%" and 12 as "12%".
        return $"{float.Round(num.Value, 2).ToString(CultureInfo.InvariantCulture)}%";
    });

    public static FuncValueConverter<Hectare?, string?> HactarConverter { get; } = new((num) =>
    {
        // Null gives "0 ha" without the two decimals a present value gets.
        if (!num.HasValue) return "0 ha";

        // Shows the hectares with two decimals: 25 becomes "25.00 ha".
        return $"{num.Value.Value.ToString("F2", CultureInfo.InvariantCulture)} ha";
    });

    public static FuncValueConverter<Minute?, string?> MinuteConverter { get; } = new((num) =>
    {

        // A present value is rendered by Minute's own ToString, while null falls back to the same
        // placeholder SecondToHourToStringConverter uses.
        return num.HasValue
            ? num.Value.ToString()
            : "00h:00m";
    });
}
