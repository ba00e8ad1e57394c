// Stand-in for the Solribex Avalonia control library: TextBlockCard, a rounded card with a title above a value.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Cards
{
    /// <summary>Card showing TitleCard above ContentCard.</summary>
    public class TextBlockCard : UserControl
    {
        public static readonly StyledProperty<string?> TitleCardProperty = AvaloniaProperty.Register<TextBlockCard, string?>(nameof(TitleCard));
        public static readonly StyledProperty<string?> ContentCardProperty = AvaloniaProperty.Register<TextBlockCard, string?>(nameof(ContentCard));
        public static readonly StyledProperty<IBrush?> BackgroundCardProperty = AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(BackgroundCard));
        public static readonly StyledProperty<IBrush?> ForegroundTitleCardProperty = AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(ForegroundTitleCard), Brushes.White);
        public static readonly StyledProperty<IBrush?> ForegroundContentCardProperty = AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(ForegroundContentCard), Brushes.White);
        public static readonly StyledProperty<double> SizeFontCardProperty = AvaloniaProperty.Register<TextBlockCard, double>(nameof(SizeFontCard), 20);

        public string? TitleCard { get => GetValue(TitleCardProperty); set => SetValue(TitleCardProperty, value); }
        public string? ContentCard { get => GetValue(ContentCardProperty); set => SetValue(ContentCardProperty, value); }
        public IBrush? BackgroundCard { get => GetValue(BackgroundCardProperty); set => SetValue(BackgroundCardProperty, value); }
        public IBrush? ForegroundTitleCard { get => GetValue(ForegroundTitleCardProperty); set => SetValue(ForegroundTitleCardProperty, value); }
        public IBrush? ForegroundContentCard { get => GetValue(ForegroundContentCardProperty); set => SetValue(ForegroundContentCardProperty, value); }
        public double SizeFontCard { get => GetValue(SizeFontCardProperty); set => SetValue(SizeFontCardProperty, value); }

        private readonly Border fundo;
        private readonly TextBlock titulo = new() { HorizontalAlignment = HorizontalAlignment.Center, TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock valor = new() { HorizontalAlignment = HorizontalAlignment.Center, FontWeight = FontWeight.SemiBold };

        public TextBlockCard()
        {
            fundo = new Border
            {
                Padding = new Thickness(12),
                Child = new StackPanel { Spacing = 6, VerticalAlignment = VerticalAlignment.Center, Children = { titulo, valor } },
            };
            Content = fundo;
            Atualizar();
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (Partes.EhDoTipo<TextBlockCard>(change) || change.Property == CornerRadiusProperty)
                Atualizar();
        }

        private void Atualizar()
        {
            if (fundo is null) return; // property defaults can arrive before the constructor body
            fundo.Background = BackgroundCard;
            fundo.CornerRadius = CornerRadius;
            titulo.Text = TitleCard;
            titulo.Foreground = ForegroundTitleCard;
            titulo.FontSize = SizeFontCard;
            valor.Text = ContentCard;
            valor.Foreground = ForegroundContentCard;
            valor.FontSize = SizeFontCard;
        }
    }
}
