// Stand-in for the Solribex Avalonia control library: VTextBoxWithLabel, a labelled text box whose VText is two-way.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs
{
    /// <summary>A label (VDescriptionText) above a TextBox; VText is kept in step with the box both ways.</summary>
    public class VTextBoxWithLabel : UserControl
    {
        public static readonly StyledProperty<string?> VTextProperty =
            AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VText), defaultBindingMode: BindingMode.TwoWay);
        public static readonly StyledProperty<string?> VTextWatermarkProperty = AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VTextWatermark));
        public static readonly StyledProperty<string?> VDescriptionTextProperty = AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VDescriptionText));
        public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty = AvaloniaProperty.Register<VTextBoxWithLabel, bool>(nameof(VIsDescriptionVisible), true);
        public static readonly StyledProperty<IBrush?> VDescriptionBackgroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VDescriptionBackground));
        public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VDescriptionForeground), Brushes.White);
        public static readonly StyledProperty<double> VDescriptionFontSizeProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VDescriptionFontSize), 16);
        public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty = AvaloniaProperty.Register<VTextBoxWithLabel, FontWeight>(nameof(VDescriptionFontWeight), FontWeight.Normal);
        public static readonly StyledProperty<IBrush?> VBackgroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBackground), Brushes.Transparent);
        public static readonly StyledProperty<IBrush?> VBorderBrushProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBorderBrush), Brushes.Gray);
        public static readonly StyledProperty<IBrush?> VBorderBrushFocusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBorderBrushFocus));
        public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VTextBoxWithLabel, Thickness>(nameof(VBorderThickness), new Thickness(1));
        public static readonly StyledProperty<Thickness> VBorderThicknessFocusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, Thickness>(nameof(VBorderThicknessFocus), new Thickness(1));
        public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, CornerRadius>(nameof(VCornerRadius));
        public static readonly StyledProperty<double> VContentFontSizeProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VContentFontSize), 16);
        public static readonly StyledProperty<FontWeight> VContentFontWeightProperty = AvaloniaProperty.Register<VTextBoxWithLabel, FontWeight>(nameof(VContentFontWeight), FontWeight.Normal);
        public static readonly StyledProperty<IBrush?> VTextForegroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VTextForeground), Brushes.White);
        public static readonly StyledProperty<IBrush?> VTextForegroundFocusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VTextForegroundFocus));
        public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VWidth), double.NaN);
        public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VHeight), double.NaN);

        public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
        public string? VTextWatermark { get => GetValue(VTextWatermarkProperty); set => SetValue(VTextWatermarkProperty, value); }
        public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }
        public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }
        public IBrush? VDescriptionBackground { get => GetValue(VDescriptionBackgroundProperty); set => SetValue(VDescriptionBackgroundProperty, value); }
        public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }
        public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }
        public FontWeight VDescriptionFontWeight { get => GetValue(VDescriptionFontWeightProperty); set => SetValue(VDescriptionFontWeightProperty, value); }
        public IBrush? VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }
        public IBrush? VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }
        public IBrush? VBorderBrushFocus { get => GetValue(VBorderBrushFocusProperty); set => SetValue(VBorderBrushFocusProperty, value); }
        public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
        public Thickness VBorderThicknessFocus { get => GetValue(VBorderThicknessFocusProperty); set => SetValue(VBorderThicknessFocusProperty, value); }
        public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
        public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }
        public FontWeight VContentFontWeight { get => GetValue(VContentFontWeightProperty); set => SetValue(VContentFontWeightProperty, value); }
        public IBrush? VTextForeground { get => GetValue(VTextForegroundProperty); set => SetValue(VTextForegroundProperty, value); }
        public IBrush? VTextForegroundFocus { get => GetValue(VTextForegroundFocusProperty); set => SetValue(VTextForegroundFocusProperty, value); }
        public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }
        public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

        private readonly TextBlock rotulo = new() { Padding = new Thickness(4, 0), Margin = new Thickness(0, 0, 0, 4), HorizontalAlignment = HorizontalAlignment.Left };
        private readonly TextBox caixa = new() { VerticalContentAlignment = VerticalAlignment.Center };

        public VTextBoxWithLabel()
        {
            caixa[!!TextBox.TextProperty] = this[!!VTextProperty];
            Content = new StackPanel { Children = { rotulo, caixa } };
            Atualizar();
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (Partes.EhDoTipo<VTextBoxWithLabel>(change) && change.Property != VTextProperty)
                Atualizar();
        }

        private void Atualizar()
        {
            if (caixa is null) return; // property defaults can arrive before the field initialisers
            rotulo.Text = VDescriptionText;
            rotulo.IsVisible = VIsDescriptionVisible;
            rotulo.Background = VDescriptionBackground;
            rotulo.Foreground = VDescriptionForeground;
            rotulo.FontSize = VDescriptionFontSize;
            rotulo.FontWeight = VDescriptionFontWeight;
            caixa.Watermark = VTextWatermark;
            caixa.Width = VWidth;
            caixa.Height = VHeight;
            caixa.Background = VBackground;
            caixa.BorderBrush = VBorderBrush;
            caixa.BorderThickness = VBorderThickness;
            caixa.CornerRadius = VCornerRadius;
            caixa.FontSize = VContentFontSize;
            caixa.FontWeight = VContentFontWeight;
            caixa.Foreground = VTextForeground;
            // The Fluent theme paints hover/focus states from these resources; point them at our colours.
            caixa.Resources["TextControlBackgroundPointerOver"] = VBackground;
            caixa.Resources["TextControlBackgroundFocused"] = VBackground;
            caixa.Resources["TextControlBorderBrushPointerOver"] = VBorderBrush;
            caixa.Resources["TextControlBorderBrushFocused"] = VBorderBrushFocus ?? VBorderBrush;
            caixa.Resources["TextControlBorderThemeThicknessFocused"] = VBorderThicknessFocus;
            caixa.Resources["TextControlForegroundPointerOver"] = VTextForeground;
            caixa.Resources["TextControlForegroundFocused"] = VTextForegroundFocus ?? VTextForeground;
        }
    }
}
