// Stand-in for the Solribex gauge renderer (Solribex.Apresentacao.Graficos.Avalonia): TachometerUI drawn with Avalonia's DrawingContext.
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Solribex.Apresentacao.Graficos.Avalonia
{
    /// <summary>
    /// Speed gauge: a 240° arc from MinLimit to MaxLimit, the part up to MaxValor in colour, a needle at Valor
    /// and the value written in the middle. Scale is the tick step.
    /// </summary>
    public class TachometerUI : Control
    {
        public static readonly StyledProperty<double> ValorProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(Valor));
        public static readonly StyledProperty<double> MinLimitProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(MinLimit));
        public static readonly StyledProperty<double> MaxLimitProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(MaxLimit), 100);
        public static readonly StyledProperty<double> MaxValorProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(MaxValor), double.NaN);
        public static readonly StyledProperty<double> ScaleProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(Scale), 10);
        public static readonly StyledProperty<IBrush?> BackgroundProperty = AvaloniaProperty.Register<TachometerUI, IBrush?>(nameof(Background));

        static TachometerUI()
        {
            AffectsRender<TachometerUI>(ValorProperty, MinLimitProperty, MaxLimitProperty, MaxValorProperty, ScaleProperty, BackgroundProperty);
        }

        public double Valor { get => GetValue(ValorProperty); set => SetValue(ValorProperty, value); }
        public double MinLimit { get => GetValue(MinLimitProperty); set => SetValue(MinLimitProperty, value); }
        public double MaxLimit { get => GetValue(MaxLimitProperty); set => SetValue(MaxLimitProperty, value); }
        /// <summary>Values above this are drawn as the red zone of the arc.</summary>
        public double MaxValor { get => GetValue(MaxValorProperty); set => SetValue(MaxValorProperty, value); }
        /// <summary>Number of tick intervals between MinLimit and MaxLimit.</summary>
        public double Scale { get => GetValue(ScaleProperty); set => SetValue(ScaleProperty, value); }
        public IBrush? Background { get => GetValue(BackgroundProperty); set => SetValue(BackgroundProperty, value); }

        private const double Inicio = 150, Varredura = 240; // degrees, clockwise from +X

        public override void Render(DrawingContext context)
        {
            var b = new Rect(Bounds.Size);
            if (Background is not null) context.FillRectangle(Background, b);
            var raio = Math.Min(b.Width, b.Height) / 2 - 8;
            if (raio <= 4) return;
            var centro = b.Center;
            var faixa = MaxLimit - MinLimit;
            double Angulo(double v) => Inicio + Varredura * (faixa <= 0 ? 0 : Math.Clamp((v - MinLimit) / faixa, 0, 1));
            Point Ponto(double graus, double r) => centro + new Vector(Math.Cos(graus * Math.PI / 180), Math.Sin(graus * Math.PI / 180)) * r;

            var limite = double.IsNaN(MaxValor) ? MaxLimit : MaxValor;
            Arco(context, Inicio, Angulo(limite), new Pen(new SolidColorBrush(Color.Parse("#FF5DE4FF")), 6), centro, raio);
            if (limite < MaxLimit) Arco(context, Angulo(limite), Inicio + Varredura, new Pen(Brushes.Red, 6), centro, raio);

            var passos = Math.Max(1, (int)Math.Round(Scale));
            var traco = new Pen(Brushes.White, 2);
            for (var i = 0; i <= passos; i++)
            {
                var a = Inicio + Varredura * i / passos;
                context.DrawLine(traco, Ponto(a, raio - 12), Ponto(a, raio - 4));
            }

            var agulha = Angulo(Valor);
            context.DrawLine(new Pen(Brushes.OrangeRed, 3), centro, Ponto(agulha, raio - 14));
            context.DrawEllipse(Brushes.White, null, centro, 5, 5);

            var texto = new FormattedText(Valor.ToString("0", CultureInfo.CurrentCulture), CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight, Typeface.Default, raio * 0.45, Brushes.White);
            context.DrawText(texto, new Point(centro.X - texto.Width / 2, centro.Y + raio * 0.25));
        }

        private static void Arco(DrawingContext context, double de, double ate, Pen pen, Point centro, double raio)
        {
            if (ate <= de) return;
            var g = new StreamGeometry();
            using (var c = g.Open())
            {
                Point P(double graus) => centro + new Vector(Math.Cos(graus * Math.PI / 180), Math.Sin(graus * Math.PI / 180)) * raio;
                c.BeginFigure(P(de), false);
                c.ArcTo(P(ate), new Size(raio, raio), 0, ate - de > 180, SweepDirection.Clockwise);
                c.EndFigure(false);
            }
            context.DrawGeometry(null, pen, g);
        }
    }
}
