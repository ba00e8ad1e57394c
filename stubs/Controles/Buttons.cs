// Stand-in for the Solribex Avalonia control library: plain buttons (VButton, VTextButton, CustomButton, ButtonContentExpander, VCardController) built in code.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia
{
    /// <summary>Small drawing helpers shared by the stand-in controls.</summary>
    internal static class Partes
    {
        /// <summary>A path that scales its geometry to the given size.</summary>
        public static Path Icone() => new() { Stretch = Stretch.Uniform, IsHitTestVisible = false };

        /// <summary>Whether a property belongs to the given control type (its own styled properties).</summary>
        public static bool EhDoTipo<T>(AvaloniaPropertyChangedEventArgs e) => e.Property.OwnerType == typeof(T);
    }
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
    /// <summary>Button with an optional icon and a text; normal/pressed colours.</summary>
    public class VButton : Button
    {
        public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VButton, string?>(nameof(VText));
        public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VButton, double>(nameof(VFontSize), 18);
        public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VButton, FontWeight>(nameof(VFontWeight), FontWeight.Normal);
        public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VBorderThickness));
        public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VButton, CornerRadius>(nameof(VCornerRadius));
        public static readonly StyledProperty<Thickness> VPaddingProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VPadding));
        public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalBackground));
        public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VPressedBackground));
        public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalBorderBrush));
        public static readonly StyledProperty<IBrush?> VNormalForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalForeground), Brushes.White);
        public static readonly StyledProperty<IBrush?> VPressedForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VPressedForeground));
        public static readonly StyledProperty<Geometry?> VNormalIconOneProperty = AvaloniaProperty.Register<VButton, Geometry?>(nameof(VNormalIconOne));
        public static readonly StyledProperty<Geometry?> VPressedIconOneProperty = AvaloniaProperty.Register<VButton, Geometry?>(nameof(VPressedIconOne));
        public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VIconNormalForeground));
        public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VIconPressedForeground));
        public static readonly StyledProperty<double> VIconOneWidthProperty = AvaloniaProperty.Register<VButton, double>(nameof(VIconOneWidth), 20);
        public static readonly StyledProperty<double> VIconOneHeightProperty = AvaloniaProperty.Register<VButton, double>(nameof(VIconOneHeight), 20);
        public static readonly StyledProperty<Thickness> VIconOneMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VIconOneMargin));
        public static readonly StyledProperty<HorizontalAlignment> VIconOneHorizontalAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VIconOneHorizontalAlignment), HorizontalAlignment.Left);
        public static readonly StyledProperty<VerticalAlignment> VIconOneVerticalAlignmentProperty = AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VIconOneVerticalAlignment), VerticalAlignment.Center);
        public static readonly StyledProperty<Thickness> VTextMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VTextMargin));
        public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VTextHorizontalAlignment), HorizontalAlignment.Center);
        public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Center);

        public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
        public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
        public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }
        public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
        public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
        public Thickness VPadding { get => GetValue(VPaddingProperty); set => SetValue(VPaddingProperty, value); }
        public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
        public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
        public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
        public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }
        public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }
        public Geometry? VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }
        public Geometry? VPressedIconOne { get => GetValue(VPressedIconOneProperty); set => SetValue(VPressedIconOneProperty, value); }
        public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
        public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }
        public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }
        public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }
        public Thickness VIconOneMargin { get => GetValue(VIconOneMarginProperty); set => SetValue(VIconOneMarginProperty, value); }
        public HorizontalAlignment VIconOneHorizontalAlignment { get => GetValue(VIconOneHorizontalAlignmentProperty); set => SetValue(VIconOneHorizontalAlignmentProperty, value); }
        public VerticalAlignment VIconOneVerticalAlignment { get => GetValue(VIconOneVerticalAlignmentProperty); set => SetValue(VIconOneVerticalAlignmentProperty, value); }
        public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }
        public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }
        public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

        private Border? fundo;
        private Path? icone;
        private TextBlock? texto;

        public VButton()
        {
            // This template draws only an icon and a text, with no ContentPresenter. Content and
            // Button's own Background, Foreground and BorderBrush therefore never show, whereas
            // Avalonia's Button template presents Content and draws those brushes.
            Template = new FuncControlTemplate((_, _) =>
            {
                icone = Partes.Icone();
                texto = new TextBlock { TextWrapping = TextWrapping.NoWrap };
                fundo = new Border { Child = new Grid { Children = { icone, texto } } };
                Atualizar();
                return fundo;
            });
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (Partes.EhDoTipo<VButton>(change) || change.Property == IsPressedProperty || change.Property == FontFamilyProperty)
                Atualizar();
        }

        private void Atualizar()
        {
            if (fundo is null || icone is null || texto is null) return;
            var pressionado = IsPressed;
            fundo.Background = (pressionado ? VPressedBackground : null) ?? VNormalBackground ?? Brushes.Transparent;
            fundo.BorderBrush = VNormalBorderBrush;
            fundo.BorderThickness = VBorderThickness;
            fundo.CornerRadius = VCornerRadius;
            fundo.Padding = VPadding;
            icone.Data = (pressionado ? VPressedIconOne : null) ?? VNormalIconOne;
            icone.IsVisible = icone.Data is not null;
            icone.Fill = (pressionado ? VIconPressedForeground : null) ?? VIconNormalForeground ?? VNormalForeground;
            icone.Width = VIconOneWidth;
            icone.Height = VIconOneHeight;
            icone.Margin = VIconOneMargin;
            icone.HorizontalAlignment = VIconOneHorizontalAlignment;
            icone.VerticalAlignment = VIconOneVerticalAlignment;
            texto.Text = VText;
            texto.FontFamily = FontFamily;
            texto.FontSize = VFontSize;
            texto.FontWeight = VFontWeight;
            texto.Foreground = (pressionado ? VPressedForeground : null) ?? VNormalForeground;
            texto.Margin = VTextMargin;
            texto.HorizontalAlignment = VTextHorizontalAlignment;
            texto.VerticalAlignment = VTextVerticalAlignment;
        }
    }

    /// <summary>Button that shows only a text; normal/pressed colours.</summary>
    public class VTextButton : Button
    {
        public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VTextButton, string?>(nameof(VText));
        public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VTextButton, double>(nameof(VFontSize), 18);
        public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VTextButton, Thickness>(nameof(VBorderThickness));
        public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VTextButton, CornerRadius>(nameof(VCornerRadius));
        public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VNormalBackground));
        public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VPressedBackground));
        public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VNormalBorderBrush));
        public static readonly StyledProperty<IBrush?> VPressedBorderBrushProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VPressedBorderBrush));
        public static readonly StyledProperty<IBrush?> VNormalForegroundProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VNormalForeground), Brushes.White);
        public static readonly StyledProperty<IBrush?> VPressedForegroundProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VPressedForeground));

        public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
        public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
        public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
        public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
        public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
        public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
        public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
        public IBrush? VPressedBorderBrush { get => GetValue(VPressedBorderBrushProperty); set => SetValue(VPressedBorderBrushProperty, value); }
        public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }
        public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }

        private Border? fundo;
        private TextBlock? texto;

        public VTextButton()
        {
            // Only VText is drawn here, so Content set on this button is never shown, unlike
            // Avalonia's Button, which presents its Content.
            Template = new FuncControlTemplate((_, _) =>
            {
                texto = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
                fundo = new Border { Child = texto };
                Atualizar();
                return fundo;
            });
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (Partes.EhDoTipo<VTextButton>(change) || change.Property == IsPressedProperty)
                Atualizar();
        }

        private void Atualizar()
        {
            if (fundo is null || texto is null) return;
            var pressionado = IsPressed;
            fundo.Background = (pressionado ? VPressedBackground : null) ?? VNormalBackground ?? Brushes.Transparent;
            fundo.BorderBrush = (pressionado ? VPressedBorderBrush : null) ?? VNormalBorderBrush;
            fundo.BorderThickness = VBorderThickness;
            fundo.CornerRadius = VCornerRadius;
            texto.Text = VText;
            texto.FontSize = VFontSize;
            texto.Foreground = (pressionado ? VPressedForeground : null) ?? VNormalForeground;
        }
    }

    /// <summary>
    /// Round toggle showing the checked or unchecked icon. With a Command, a click only runs the Command and the
    /// shown state comes from the IsChecked binding (the command owns the state; toggling here too would undo it);
    /// without one it toggles like a ToggleButton.
    /// </summary>
    public class CustomButton : ToggleButton
    {
        public static readonly StyledProperty<Geometry?> CheckedIconProperty = AvaloniaProperty.Register<CustomButton, Geometry?>(nameof(CheckedIcon));
        public static readonly StyledProperty<Geometry?> UncheckedIconProperty = AvaloniaProperty.Register<CustomButton, Geometry?>(nameof(UncheckedIcon));
        public static readonly StyledProperty<IBrush?> CheckedBackgroundProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(CheckedBackground));
        public static readonly StyledProperty<IBrush?> UncheckedBackgroundProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(UncheckedBackground));
        public static readonly StyledProperty<IBrush?> CbBorderBrushCheckedProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(CbBorderBrushChecked));
        public static readonly StyledProperty<IBrush?> CbBorderBrushUncheckedProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(CbBorderBrushUnchecked));
        public static readonly StyledProperty<IBrush?> IconForegroundCheckedProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(IconForegroundChecked), Brushes.White);
        public static readonly StyledProperty<IBrush?> IconForegroundUncheckedProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(IconForegroundUnchecked), Brushes.White);
        public static readonly StyledProperty<double> IconWidthProperty = AvaloniaProperty.Register<CustomButton, double>(nameof(IconWidth), 40);
        public static readonly StyledProperty<double> IconHeightProperty = AvaloniaProperty.Register<CustomButton, double>(nameof(IconHeight), 40);
        public static readonly StyledProperty<Thickness> ToggleBorderThicknessProperty = AvaloniaProperty.Register<CustomButton, Thickness>(nameof(ToggleBorderThickness));
        public static readonly StyledProperty<CornerRadius> ToggleButtonCornerRadiusProperty = AvaloniaProperty.Register<CustomButton, CornerRadius>(nameof(ToggleButtonCornerRadius));
        public static readonly StyledProperty<HorizontalAlignment> ToggleHorizontalAlignmentProperty = AvaloniaProperty.Register<CustomButton, HorizontalAlignment>(nameof(ToggleHorizontalAlignment), HorizontalAlignment.Stretch);
        public static readonly StyledProperty<VerticalAlignment> ToggleVerticalAlignmentProperty = AvaloniaProperty.Register<CustomButton, VerticalAlignment>(nameof(ToggleVerticalAlignment), VerticalAlignment.Stretch);

        public Geometry? CheckedIcon { get => GetValue(CheckedIconProperty); set => SetValue(CheckedIconProperty, value); }
        public Geometry? UncheckedIcon { get => GetValue(UncheckedIconProperty); set => SetValue(UncheckedIconProperty, value); }
        public IBrush? CheckedBackground { get => GetValue(CheckedBackgroundProperty); set => SetValue(CheckedBackgroundProperty, value); }
        public IBrush? UncheckedBackground { get => GetValue(UncheckedBackgroundProperty); set => SetValue(UncheckedBackgroundProperty, value); }
        public IBrush? CbBorderBrushChecked { get => GetValue(CbBorderBrushCheckedProperty); set => SetValue(CbBorderBrushCheckedProperty, value); }
        public IBrush? CbBorderBrushUnchecked { get => GetValue(CbBorderBrushUncheckedProperty); set => SetValue(CbBorderBrushUncheckedProperty, value); }
        public IBrush? IconForegroundChecked { get => GetValue(IconForegroundCheckedProperty); set => SetValue(IconForegroundCheckedProperty, value); }
        public IBrush? IconForegroundUnchecked { get => GetValue(IconForegroundUncheckedProperty); set => SetValue(IconForegroundUncheckedProperty, value); }
        public double IconWidth { get => GetValue(IconWidthProperty); set => SetValue(IconWidthProperty, value); }
        public double IconHeight { get => GetValue(IconHeightProperty); set => SetValue(IconHeightProperty, value); }
        public Thickness ToggleBorderThickness { get => GetValue(ToggleBorderThicknessProperty); set => SetValue(ToggleBorderThicknessProperty, value); }
        public CornerRadius ToggleButtonCornerRadius { get => GetValue(ToggleButtonCornerRadiusProperty); set => SetValue(ToggleButtonCornerRadiusProperty, value); }
        public HorizontalAlignment ToggleHorizontalAlignment { get => GetValue(ToggleHorizontalAlignmentProperty); set => SetValue(ToggleHorizontalAlignmentProperty, value); }
        public VerticalAlignment ToggleVerticalAlignment { get => GetValue(ToggleVerticalAlignmentProperty); set => SetValue(ToggleVerticalAlignmentProperty, value); }

        private Border? fundo;
        private Path? icone;

        public CustomButton()
        {
            Template = new FuncControlTemplate((_, _) =>
            {
                icone = Partes.Icone();
                icone.HorizontalAlignment = HorizontalAlignment.Center;
                icone.VerticalAlignment = VerticalAlignment.Center;
                fundo = new Border { Child = icone };
                Atualizar();
                return fundo;
            });
        }

        /// <summary>
        /// With a Command set, a click leaves IsChecked unchanged and only runs the Command.
        /// Avalonia's ToggleButton instead flips IsChecked on every click and then runs the
        /// Command.
        /// </summary>
        protected override void Toggle()
        {
            if (Command is null) base.Toggle();
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (Partes.EhDoTipo<CustomButton>(change) || change.Property == IsCheckedProperty)
                Atualizar();
        }

        private void Atualizar()
        {
            if (fundo is null || icone is null) return;
            var marcado = IsChecked == true;
            fundo.Background = (marcado ? CheckedBackground : UncheckedBackground) ?? Brushes.Transparent;
            fundo.BorderBrush = marcado ? CbBorderBrushChecked : CbBorderBrushUnchecked;
            fundo.BorderThickness = ToggleBorderThickness;
            fundo.CornerRadius = ToggleButtonCornerRadius;
            fundo.HorizontalAlignment = ToggleHorizontalAlignment;
            fundo.VerticalAlignment = ToggleVerticalAlignment;
            icone.Data = marcado ? CheckedIcon : UncheckedIcon;
            icone.Fill = marcado ? IconForegroundChecked : IconForegroundUnchecked;
            icone.Width = IconWidth;
            icone.Height = IconHeight;
        }
    }

    /// <summary>A square toggle header; while IsExpanded its Content is shown beside it.</summary>
    public class ButtonContentExpander : ContentControl
    {
        public static readonly StyledProperty<bool> IsExpandedProperty =
            AvaloniaProperty.Register<ButtonContentExpander, bool>(nameof(IsExpanded), defaultBindingMode: BindingMode.TwoWay);
        public static readonly StyledProperty<ExpandDirection> ExpandDirectionProperty = AvaloniaProperty.Register<ButtonContentExpander, ExpandDirection>(nameof(ExpandDirection), ExpandDirection.Right);
        public static readonly StyledProperty<double> OpenLengthProperty = AvaloniaProperty.Register<ButtonContentExpander, double>(nameof(OpenLength), double.NaN);
        public static readonly StyledProperty<IBrush?> CbBackgroundCheckedProperty = AvaloniaProperty.Register<ButtonContentExpander, IBrush?>(nameof(CbBackgroundChecked));
        public static readonly StyledProperty<IBrush?> CbBackgroundUncheckedProperty = AvaloniaProperty.Register<ButtonContentExpander, IBrush?>(nameof(CbBackgroundUnchecked));
        public static readonly StyledProperty<Geometry?> CbCheckedIconProperty = AvaloniaProperty.Register<ButtonContentExpander, Geometry?>(nameof(CbCheckedIcon));
        public static readonly StyledProperty<Geometry?> CbUncheckedIconProperty = AvaloniaProperty.Register<ButtonContentExpander, Geometry?>(nameof(CbUncheckedIcon));
        public static readonly StyledProperty<IBrush?> CbCheckedIconForegroundProperty = AvaloniaProperty.Register<ButtonContentExpander, IBrush?>(nameof(CbCheckedIconForeground));
        public static readonly StyledProperty<IBrush?> CbUncheckedIconForegroundProperty = AvaloniaProperty.Register<ButtonContentExpander, IBrush?>(nameof(CbUncheckedIconForeground));
        public static readonly StyledProperty<IBrush?> IconForegroundProperty = AvaloniaProperty.Register<ButtonContentExpander, IBrush?>(nameof(IconForeground), Brushes.White);

        public bool IsExpanded { get => GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }
        public ExpandDirection ExpandDirection { get => GetValue(ExpandDirectionProperty); set => SetValue(ExpandDirectionProperty, value); }
        /// <summary>Width (or height, when expanding up/down) of the opened content; NaN sizes to the content.</summary>
        public double OpenLength { get => GetValue(OpenLengthProperty); set => SetValue(OpenLengthProperty, value); }
        public IBrush? CbBackgroundChecked { get => GetValue(CbBackgroundCheckedProperty); set => SetValue(CbBackgroundCheckedProperty, value); }
        public IBrush? CbBackgroundUnchecked { get => GetValue(CbBackgroundUncheckedProperty); set => SetValue(CbBackgroundUncheckedProperty, value); }
        public Geometry? CbCheckedIcon { get => GetValue(CbCheckedIconProperty); set => SetValue(CbCheckedIconProperty, value); }
        public Geometry? CbUncheckedIcon { get => GetValue(CbUncheckedIconProperty); set => SetValue(CbUncheckedIconProperty, value); }
        public IBrush? CbCheckedIconForeground { get => GetValue(CbCheckedIconForegroundProperty); set => SetValue(CbCheckedIconForegroundProperty, value); }
        public IBrush? CbUncheckedIconForeground { get => GetValue(CbUncheckedIconForegroundProperty); set => SetValue(CbUncheckedIconForegroundProperty, value); }
        public IBrush? IconForeground { get => GetValue(IconForegroundProperty); set => SetValue(IconForegroundProperty, value); }

        private StackPanel? painel;
        private Border? cabecalho;
        private Path? icone;
        private ContentPresenter? conteudo;

        public ButtonContentExpander()
        {
            Template = new FuncControlTemplate((_, _) =>
            {
                icone = Partes.Icone();
                icone.Width = icone.Height = 50;
                icone.HorizontalAlignment = HorizontalAlignment.Center;
                icone.VerticalAlignment = VerticalAlignment.Center;
                cabecalho = new Border { Width = 100, Height = 100, Child = icone, Cursor = new global::Avalonia.Input.Cursor(global::Avalonia.Input.StandardCursorType.Hand) };
                cabecalho.Tapped += (_, e) => { IsExpanded = !IsExpanded; e.Handled = true; };
                conteudo = new ContentPresenter
                {
                    Name = "PART_ContentPresenter",
                    [!ContentPresenter.ContentProperty] = this[!ContentProperty],
                    [!ContentPresenter.ContentTemplateProperty] = this[!ContentTemplateProperty],
                    [!ContentPresenter.PaddingProperty] = this[!PaddingProperty],
                };
                painel = new StackPanel();
                Atualizar();
                return painel;
            });
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (Partes.EhDoTipo<ButtonContentExpander>(change))
                Atualizar();
        }

        private void Atualizar()
        {
            if (painel is null || cabecalho is null || icone is null || conteudo is null) return;
            var aberto = IsExpanded;
            var horizontal = ExpandDirection is ExpandDirection.Left or ExpandDirection.Right;
            var cabecalhoPrimeiro = ExpandDirection is ExpandDirection.Right or ExpandDirection.Down;
            painel.Orientation = horizontal ? Orientation.Horizontal : Orientation.Vertical;
            if (painel.Children.Count == 0 || (painel.Children[0] == cabecalho) != cabecalhoPrimeiro)
            {
                painel.Children.Clear();
                painel.Children.Add(cabecalhoPrimeiro ? cabecalho : conteudo);
                painel.Children.Add(cabecalhoPrimeiro ? conteudo : cabecalho);
            }
            cabecalho.Background = (aberto ? CbBackgroundChecked : CbBackgroundUnchecked) ?? Brushes.Transparent;
            icone.Data = aberto ? CbCheckedIcon : CbUncheckedIcon;
            icone.Fill = (aberto ? CbCheckedIconForeground : CbUncheckedIconForeground) ?? IconForeground;
            conteudo.IsVisible = aberto;
            if (horizontal) { conteudo.Width = OpenLength; conteudo.Height = double.NaN; }
            else { conteudo.Height = OpenLength; conteudo.Width = double.NaN; }
        }
    }
}

namespace Solribex.Apresentacao.Avalonia.Buttons.CardButtons
{
    /// <summary>Large card button: icon above text; normal/pressed colours.</summary>
    public class VCardController : Button
    {
        public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VCardController, string?>(nameof(VText));
        public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VCardController, double>(nameof(VFontSize), 24);
        /// <summary>Space between the icon and the text.</summary>
        public static readonly StyledProperty<double> VPaddingProperty = AvaloniaProperty.Register<VCardController, double>(nameof(VPadding), 20);
        public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VNormalBackground));
        public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VPressedBackground));
        public static readonly StyledProperty<IBrush?> VPressedTextColorProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VPressedTextColor));
        public static readonly StyledProperty<Geometry?> VNormalIconProperty = AvaloniaProperty.Register<VCardController, Geometry?>(nameof(VNormalIcon));
        public static readonly StyledProperty<Geometry?> VPressedIconProperty = AvaloniaProperty.Register<VCardController, Geometry?>(nameof(VPressedIcon));
        public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VIconNormalForeground));
        public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VIconPressedForeground));
        public static readonly StyledProperty<double> VIconOneWidthProperty = AvaloniaProperty.Register<VCardController, double>(nameof(VIconOneWidth), 64);
        public static readonly StyledProperty<double> VIconOneHeightProperty = AvaloniaProperty.Register<VCardController, double>(nameof(VIconOneHeight), 64);

        public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
        public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
        public double VPadding { get => GetValue(VPaddingProperty); set => SetValue(VPaddingProperty, value); }
        public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
        public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
        public IBrush? VPressedTextColor { get => GetValue(VPressedTextColorProperty); set => SetValue(VPressedTextColorProperty, value); }
        public Geometry? VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }
        public Geometry? VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }
        public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
        public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }
        public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }
        public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }

        private Border? fundo;
        private StackPanel? pilha;
        private Path? icone;
        private TextBlock? texto;

        public VCardController()
        {
            // The card draws its icon and text only from VNormalIcon/VPressedIcon and VText.
            // Content is never presented, unlike Avalonia's Button.
            Template = new FuncControlTemplate((_, _) =>
            {
                icone = Partes.Icone();
                texto = new TextBlock { TextAlignment = TextAlignment.Center };
                pilha = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Children = { icone, texto } };
                fundo = new Border { Child = pilha };
                Atualizar();
                return fundo;
            });
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (Partes.EhDoTipo<VCardController>(change) || change.Property == IsPressedProperty
                || change.Property == CornerRadiusProperty || change.Property == HorizontalContentAlignmentProperty)
                Atualizar();
        }

        private void Atualizar()
        {
            if (fundo is null || pilha is null || icone is null || texto is null) return;
            var pressionado = IsPressed;
            fundo.Background = (pressionado ? VPressedBackground : null) ?? VNormalBackground ?? Brushes.Transparent;
            fundo.CornerRadius = CornerRadius;
            pilha.HorizontalAlignment = HorizontalContentAlignment;
            pilha.Spacing = VPadding;
            icone.Data = (pressionado ? VPressedIcon : null) ?? VNormalIcon;
            icone.Fill = (pressionado ? VIconPressedForeground : null) ?? VIconNormalForeground;
            icone.Width = VIconOneWidth;
            icone.Height = VIconOneHeight;
            texto.Text = VText;
            texto.FontSize = VFontSize;
            texto.Foreground = (pressionado ? VPressedTextColor : null) ?? VIconNormalForeground ?? Brushes.White;
        }
    }
}
