// Stand-in for the Solribex Avalonia control library: VHeader, the top bar of a screen (title text and the brand icon).
using Avalonia;
using Avalonia.Controls;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Headers
{
    /// <summary>Top bar showing VFirstText on the left and VButtonIconTwo on the right.</summary>
    public class VHeader : UserControl
    {
        public static readonly StyledProperty<string?> VFirstTextProperty = AvaloniaProperty.Register<VHeader, string?>(nameof(VFirstText));
        public static readonly StyledProperty<bool> VIsFirstTextVisibleProperty = AvaloniaProperty.Register<VHeader, bool>(nameof(VIsFirstTextVisible), true);
        public static readonly StyledProperty<bool> VIsSecondTextVisibleProperty = AvaloniaProperty.Register<VHeader, bool>(nameof(VIsSecondTextVisible), true);
        public static readonly StyledProperty<IBrush?> VHeaderBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VHeaderBackground), Brushes.Black);
        public static readonly StyledProperty<double> VHeaderHeightProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VHeaderHeight), 64);
        public static readonly StyledProperty<double> VTextsFontSizeProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VTextsFontSize), 24);
        public static readonly StyledProperty<FontWeight> VTextsFontWeightProperty = AvaloniaProperty.Register<VHeader, FontWeight>(nameof(VTextsFontWeight), FontWeight.Normal);
        public static readonly StyledProperty<IBrush?> VTextsForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VTextsForeground), Brushes.White);
        public static readonly StyledProperty<double> VTextsWidthProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VTextsWidth), double.NaN);
        public static readonly StyledProperty<double> VIconsPartWidthProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VIconsPartWidth), double.NaN);
        public static readonly StyledProperty<Geometry?> VButtonIconTwoProperty = AvaloniaProperty.Register<VHeader, Geometry?>(nameof(VButtonIconTwo));
        public static readonly StyledProperty<IBrush?> VButtonIconTwoForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonIconTwoForeground), Brushes.White);
        public static readonly StyledProperty<IBrush?> VButtonNormalBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonNormalBackground));
        public static readonly StyledProperty<IBrush?> VButtonPressedBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonPressedBackground));
        public static readonly StyledProperty<double> VButtonSolribexHeightProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VButtonSolribexHeight), 40);

        public string? VFirstText { get => GetValue(VFirstTextProperty); set => SetValue(VFirstTextProperty, value); }
        public bool VIsFirstTextVisible { get => GetValue(VIsFirstTextVisibleProperty); set => SetValue(VIsFirstTextVisibleProperty, value); }
        /// <summary>Kept for the XAML; this stand-in has no second text.</summary>
        public bool VIsSecondTextVisible { get => GetValue(VIsSecondTextVisibleProperty); set => SetValue(VIsSecondTextVisibleProperty, value); }
        public IBrush? VHeaderBackground { get => GetValue(VHeaderBackgroundProperty); set => SetValue(VHeaderBackgroundProperty, value); }
        public double VHeaderHeight { get => GetValue(VHeaderHeightProperty); set => SetValue(VHeaderHeightProperty, value); }
        public double VTextsFontSize { get => GetValue(VTextsFontSizeProperty); set => SetValue(VTextsFontSizeProperty, value); }
        public FontWeight VTextsFontWeight { get => GetValue(VTextsFontWeightProperty); set => SetValue(VTextsFontWeightProperty, value); }
        public IBrush? VTextsForeground { get => GetValue(VTextsForegroundProperty); set => SetValue(VTextsForegroundProperty, value); }
        public double VTextsWidth { get => GetValue(VTextsWidthProperty); set => SetValue(VTextsWidthProperty, value); }
        public double VIconsPartWidth { get => GetValue(VIconsPartWidthProperty); set => SetValue(VIconsPartWidthProperty, value); }
        public Geometry? VButtonIconTwo { get => GetValue(VButtonIconTwoProperty); set => SetValue(VButtonIconTwoProperty, value); }
        public IBrush? VButtonIconTwoForeground { get => GetValue(VButtonIconTwoForegroundProperty); set => SetValue(VButtonIconTwoForegroundProperty, value); }
        public IBrush? VButtonNormalBackground { get => GetValue(VButtonNormalBackgroundProperty); set => SetValue(VButtonNormalBackgroundProperty, value); }
        /// <summary>Kept for the XAML; the brand icon is not a button in this stand-in.</summary>
        public IBrush? VButtonPressedBackground { get => GetValue(VButtonPressedBackgroundProperty); set => SetValue(VButtonPressedBackgroundProperty, value); }
        public double VButtonSolribexHeight { get => GetValue(VButtonSolribexHeightProperty); set => SetValue(VButtonSolribexHeightProperty, value); }

        private readonly Border barra;
        private readonly TextBlock texto = new() { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(24, 0), TextTrimming = TextTrimming.CharacterEllipsis };
        private readonly Border caixaIcone = new() { HorizontalAlignment = HorizontalAlignment.Right, Padding = new Thickness(12, 0) };
        private readonly Path icone = Partes.Icone();

        public VHeader()
        {
            icone.VerticalAlignment = VerticalAlignment.Center;
            caixaIcone.Child = icone;
            barra = new Border { Child = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto"), Children = { texto, caixaIcone } } };
            Grid.SetColumn(caixaIcone, 1);
            Content = barra;
            Atualizar();
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (Partes.EhDoTipo<VHeader>(change))
                Atualizar();
        }

        private void Atualizar()
        {
            if (barra is null) return; // property defaults can arrive before the constructor body
            barra.Background = VHeaderBackground;
            barra.Height = VHeaderHeight;
            texto.Text = VFirstText;
            texto.IsVisible = VIsFirstTextVisible;
            texto.FontSize = VTextsFontSize;
            texto.FontWeight = VTextsFontWeight;
            texto.Foreground = VTextsForeground;
            texto.MaxWidth = double.IsNaN(VTextsWidth) ? double.PositiveInfinity : VTextsWidth;
            texto.HorizontalAlignment = HorizontalAlignment.Left;
            caixaIcone.Width = VIconsPartWidth;
            caixaIcone.Background = VButtonNormalBackground;
            icone.Data = VButtonIconTwo;
            icone.Fill = VButtonIconTwoForeground;
            icone.Height = VButtonSolribexHeight;
        }
    }
}
