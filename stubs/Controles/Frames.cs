// Stand-in for the Solribex Avalonia control library: InformationFrame, an indicator panel (image, title, value and unit) that expands and collapses.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Frames
{
    /// <summary>
    /// Indicator panel: image, TextoTitulo, and DadoString followed by UnidadeDado ("Nenhum" or empty shows no unit).
    /// Expanded (the default) shows the title above the value; collapsed shows the image and the value only.
    /// </summary>
    public class InformationFrame : UserControl
    {
        public static readonly StyledProperty<string?> TextoTituloProperty = AvaloniaProperty.Register<InformationFrame, string?>(nameof(TextoTitulo));
        public static readonly StyledProperty<string?> DadoStringProperty = AvaloniaProperty.Register<InformationFrame, string?>(nameof(DadoString));
        public static readonly StyledProperty<string?> UnidadeDadoProperty = AvaloniaProperty.Register<InformationFrame, string?>(nameof(UnidadeDado));
        public static readonly StyledProperty<bool> IsExpandedProperty = AvaloniaProperty.Register<InformationFrame, bool>(nameof(IsExpanded), true);
        public static readonly StyledProperty<IImage?> SourceImageProperty = AvaloniaProperty.Register<InformationFrame, IImage?>(nameof(SourceImage));
        public static readonly StyledProperty<double> ImageWidthProperty = AvaloniaProperty.Register<InformationFrame, double>(nameof(ImageWidth), 30);
        public static readonly StyledProperty<double> ImageHeightProperty = AvaloniaProperty.Register<InformationFrame, double>(nameof(ImageHeight), 30);
        public static readonly StyledProperty<Thickness> ImageMarginProperty = AvaloniaProperty.Register<InformationFrame, Thickness>(nameof(ImageMargin));

        public string? TextoTitulo { get => GetValue(TextoTituloProperty); set => SetValue(TextoTituloProperty, value); }
        public string? DadoString { get => GetValue(DadoStringProperty); set => SetValue(DadoStringProperty, value); }
        public string? UnidadeDado { get => GetValue(UnidadeDadoProperty); set => SetValue(UnidadeDadoProperty, value); }
        public bool IsExpanded { get => GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }
        public IImage? SourceImage { get => GetValue(SourceImageProperty); set => SetValue(SourceImageProperty, value); }
        public double ImageWidth { get => GetValue(ImageWidthProperty); set => SetValue(ImageWidthProperty, value); }
        public double ImageHeight { get => GetValue(ImageHeightProperty); set => SetValue(ImageHeightProperty, value); }
        public Thickness ImageMargin { get => GetValue(ImageMarginProperty); set => SetValue(ImageMarginProperty, value); }

        private readonly Image imagem = new() { Stretch = Stretch.Uniform };
        private readonly Border marcador = new() { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1) }; // blank placeholder
        private readonly TextBlock titulo = new() { Foreground = Brushes.White };
        private readonly TextBlock valor = new() { Foreground = Brushes.White, FontWeight = FontWeight.SemiBold };
        private readonly Panel caixaImagem;

        public InformationFrame()
        {
            caixaImagem = new Panel { VerticalAlignment = VerticalAlignment.Center, Children = { marcador, imagem } };
            Padding = new Thickness(0, 6, 12, 6);
            Content = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 10,
                Children = { caixaImagem, new StackPanel { VerticalAlignment = VerticalAlignment.Center, Children = { titulo, valor } } },
            };
            Atualizar();
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (Partes.EhDoTipo<InformationFrame>(change) || change.Property == FontSizeProperty)
                Atualizar();
        }

        private void Atualizar()
        {
            if (caixaImagem is null) return; // property defaults can arrive before the constructor body
            imagem.Source = SourceImage;
            imagem.IsVisible = SourceImage is not null;
            marcador.IsVisible = SourceImage is null;
            caixaImagem.Width = ImageWidth;
            caixaImagem.Height = ImageHeight;
            caixaImagem.Margin = ImageMargin;
            titulo.Text = TextoTitulo;
            titulo.FontSize = FontSize * 0.7;
            titulo.IsVisible = IsExpanded;
            var unidade = string.IsNullOrEmpty(UnidadeDado) || UnidadeDado == "Nenhum" ? "" : " " + UnidadeDado;
            valor.Text = (DadoString ?? "") + unidade;
            valor.FontSize = IsExpanded ? FontSize : FontSize * 0.8;
        }
    }
}
