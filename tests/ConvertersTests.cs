/*
 * Checks the display converters the screens bind to: time shown as hours and minutes, areas shown
 * as hectares, and editable percent and metre fields that turn text back into values. Each case
 * calls the converter directly with invariant culture, so the decimal separator is always a point.
 */
using System.Globalization;
using Avalonia.Data;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Converters;
using Solribex.Mathematics.Model.Dimensions;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Tests;

/// <summary>The display rules the screens rest on.</summary>
public class ConvertersTests
{
    private static object? Converter<T>(Avalonia.Data.Converters.FuncValueConverter<T, string?> conversor, T valor) =>
        conversor.Convert(valor, typeof(string), null, CultureInfo.InvariantCulture);

    [Fact]
    public void Seconds_show_whole_hours_and_minutes_without_a_24_hour_cap()
    {
        // 3725 s is 1 h 2 min 5 s, and the leftover seconds are dropped rather than rounded.
        Assert.Equal("01h:02m", Converter(ConvertersColheita.SecondToHourToStringConverter, new Second(3725)));
        // 90000 s is 25 h, and the hours go past 24 instead of wrapping to a new day.
        Assert.Equal("25h:00m", Converter(ConvertersColheita.SecondToHourToStringConverter, new Second(90000)));
        Assert.Equal("00h:00m", Converter(ConvertersColheita.SecondToHourToStringConverter, null));
    }

    [Fact]
    public void Areas_show_hectares()
    {
        Assert.Equal("25.00 ha", Converter(ConvertersColheita.HactarConverter, new Hectare(25)));
        // 0.0345 km² times 100 gives 3.45 ha, shown with two decimals and no unit suffix.
        Assert.Equal("3.45", Converter(ConvertersColheita.KmSquareToHectareToStringConverter, new Kilometre(0.0345)));
    }

    [Fact]
    public void Editable_percent_and_metre_leave_empty_or_bad_text_unwritten()
    {
        var percent = new ConvertPercentToString();
        var metre = new ConvertMetreToString();
        var cultura = CultureInfo.InvariantCulture;

        Assert.Equal("12", percent.Convert(new Percent(12), typeof(string), null, cultura));
        Assert.Equal(new Percent(12), percent.ConvertBack("12", typeof(Percent), null, cultura));
        // Text that is not a number, or empty text, yields DoNothing, so the binding leaves the
        // bound value as it was.
        Assert.Equal(BindingOperations.DoNothing, percent.ConvertBack("doze", typeof(Percent), null, cultura));
        Assert.Equal(BindingOperations.DoNothing, percent.ConvertBack(string.Empty, typeof(Percent), null, cultura));

        Assert.Equal("3", metre.Convert(new Metre(3), typeof(string), null, cultura));
        Assert.Equal(new Metre(3), metre.ConvertBack("3", typeof(Metre), null, cultura));
        Assert.Equal(BindingOperations.DoNothing, metre.ConvertBack("três", typeof(Metre), null, cultura));
        // A null metre shows as empty text.
        Assert.Equal(string.Empty, metre.Convert(null, typeof(string), null, cultura));
    }
}
