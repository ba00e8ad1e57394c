// Stand-in for the Solribex machine map renderer (Skia based): MapaShapeMaquinaUISkia drawn with Avalonia's DrawingContext.
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.VisualTree;

namespace Solribex.Maquina.Cadastro.Mapas.Avalonia
{
    /// <summary>A point read from a shapefile (map units, metres).</summary>
    public class InformacaoShapePonto
    {
        public InformacaoShapePonto(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }

    /// <summary>
    /// Map of the work area: the imported points as dots and the selected vehicle as a triangle turned by its heading
    /// (0° = north/up, clockwise). The view fits the points and the vehicle, times Escala (ZoomIn/ZoomOut).
    /// </summary>
    public class MapaShapeMaquinaUISkia : Control
    {
        public static readonly StyledProperty<IEnumerable<InformacaoShapePonto>?> ColecaoDeInformacaoShapePontoProperty =
            AvaloniaProperty.Register<MapaShapeMaquinaUISkia, IEnumerable<InformacaoShapePonto>?>(nameof(ColecaoDeInformacaoShapePonto));
        public static readonly StyledProperty<IEnumerable?> DispositivosTrabalhandoPorAplicacaoProperty =
            AvaloniaProperty.Register<MapaShapeMaquinaUISkia, IEnumerable?>(nameof(DispositivosTrabalhandoPorAplicacao));
        public static readonly StyledProperty<IEnumerable?> ImplementsProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, IEnumerable?>(nameof(Implements));
        public static readonly StyledProperty<IEnumerable?> VeiculosProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, IEnumerable?>(nameof(Veiculos));
        public static readonly StyledProperty<object?> SelectedVehicleProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, object?>(nameof(SelectedVehicle));
        public static readonly StyledProperty<Point> SelectedVehiclePosicaoGpsProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, Point>(nameof(SelectedVehiclePosicaoGps));
        public static readonly StyledProperty<double> SelectedVehicleGpsHeadingProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, double>(nameof(SelectedVehicleGpsHeading));
        public static readonly StyledProperty<bool> InvalidateDrawBooleanProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, bool>(nameof(InvalidateDrawBoolean));
        public static readonly StyledProperty<bool> NavigationModeProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, bool>(nameof(NavigationMode));
        public static readonly StyledProperty<bool> PerspectiveModeProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, bool>(nameof(PerspectiveMode));
        public static readonly StyledProperty<int> QuantidadeMaximaGeometriasKdTreeProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, int>(nameof(QuantidadeMaximaGeometriasKdTree), 1000);
        public static readonly StyledProperty<bool> SetUpdateSelectedVehicleFloorLinesProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, bool>(nameof(SetUpdateSelectedVehicleFloorLines));
        public static readonly StyledProperty<bool> UpdateSelectedVehicleStatusProperty = AvaloniaProperty.Register<MapaShapeMaquinaUISkia, bool>(nameof(UpdateSelectedVehicleStatus));

        static MapaShapeMaquinaUISkia()
        {
            AffectsRender<MapaShapeMaquinaUISkia>(ColecaoDeInformacaoShapePontoProperty, SelectedVehicleProperty, SelectedVehiclePosicaoGpsProperty,
                SelectedVehicleGpsHeadingProperty, InvalidateDrawBooleanProperty, NavigationModeProperty, PerspectiveModeProperty,
                SetUpdateSelectedVehicleFloorLinesProperty);
        }

        public IEnumerable<InformacaoShapePonto>? ColecaoDeInformacaoShapePonto { get => GetValue(ColecaoDeInformacaoShapePontoProperty); set => SetValue(ColecaoDeInformacaoShapePontoProperty, value); }
        /// <summary>Kept for the XAML; not drawn by this stand-in.</summary>
        public IEnumerable? DispositivosTrabalhandoPorAplicacao { get => GetValue(DispositivosTrabalhandoPorAplicacaoProperty); set => SetValue(DispositivosTrabalhandoPorAplicacaoProperty, value); }
        /// <summary>Kept for the XAML; not drawn by this stand-in.</summary>
        public IEnumerable? Implements { get => GetValue(ImplementsProperty); set => SetValue(ImplementsProperty, value); }
        /// <summary>Kept for the XAML; only the selected vehicle is drawn.</summary>
        public IEnumerable? Veiculos { get => GetValue(VeiculosProperty); set => SetValue(VeiculosProperty, value); }
        /// <summary>The vehicle drawn; its ToString() is written on the map.</summary>
        public object? SelectedVehicle { get => GetValue(SelectedVehicleProperty); set => SetValue(SelectedVehicleProperty, value); }
        /// <summary>Vehicle position in map units (metres; X east, Y north).</summary>
        public Point SelectedVehiclePosicaoGps { get => GetValue(SelectedVehiclePosicaoGpsProperty); set => SetValue(SelectedVehiclePosicaoGpsProperty, value); }
        /// <summary>Vehicle heading in degrees, 0 = north, clockwise.</summary>
        public double SelectedVehicleGpsHeading { get => GetValue(SelectedVehicleGpsHeadingProperty); set => SetValue(SelectedVehicleGpsHeadingProperty, value); }
        public bool InvalidateDrawBoolean { get => GetValue(InvalidateDrawBooleanProperty); set => SetValue(InvalidateDrawBooleanProperty, value); }
        /// <summary>When set, the view is centred on the vehicle instead of fitting every point.</summary>
        public bool NavigationMode { get => GetValue(NavigationModeProperty); set => SetValue(NavigationModeProperty, value); }
        /// <summary>Written on the map as "3D"; no perspective drawing in this stand-in.</summary>
        public bool PerspectiveMode { get => GetValue(PerspectiveModeProperty); set => SetValue(PerspectiveModeProperty, value); }
        /// <summary>Kept for the XAML; not used by this stand-in.</summary>
        public int QuantidadeMaximaGeometriasKdTree { get => GetValue(QuantidadeMaximaGeometriasKdTreeProperty); set => SetValue(QuantidadeMaximaGeometriasKdTreeProperty, value); }
        /// <summary>Kept for the XAML; a change only redraws.</summary>
        public bool SetUpdateSelectedVehicleFloorLines { get => GetValue(SetUpdateSelectedVehicleFloorLinesProperty); set => SetValue(SetUpdateSelectedVehicleFloorLinesProperty, value); }
        /// <summary>Kept for the XAML; not used by this stand-in.</summary>
        public bool UpdateSelectedVehicleStatus { get => GetValue(UpdateSelectedVehicleStatusProperty); set => SetValue(UpdateSelectedVehicleStatusProperty, value); }

        /// <summary>Zoom factor over the fitted view; starts at 1.</summary>
        public double Escala { get; private set; } = 1;

        public void ZoomIn()
        {
            Escala = Math.Min(Escala * 2, 1024);
            InvalidateVisual();
        }

        public void ZoomOut()
        {
            Escala = Math.Max(Escala / 2, 1.0 / 1024);
            InvalidateVisual();
        }

        private INotifyCollectionChanged? observada;

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (change.Property == ColecaoDeInformacaoShapePontoProperty && this.IsAttachedToVisualTree())
                Observar(change.NewValue as INotifyCollectionChanged);
        }

        // The points collection is watched only while the map is on screen, so a long-lived collection does not keep it alive.
        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            Observar(ColecaoDeInformacaoShapePonto as INotifyCollectionChanged);
        }

        protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromVisualTree(e);
            Observar(null);
        }

        private void Observar(INotifyCollectionChanged? colecao)
        {
            if (observada is not null) observada.CollectionChanged -= ColecaoMudou;
            observada = colecao;
            if (observada is not null) observada.CollectionChanged += ColecaoMudou;
        }

        private void ColecaoMudou(object? sender, NotifyCollectionChangedEventArgs e) => InvalidateVisual();

        private static readonly IBrush Fundo = new SolidColorBrush(Color.Parse("#FF1E2A1E"));
        private static readonly IBrush CorPonto = new SolidColorBrush(Color.Parse("#FF9DFDFF"));
        private static readonly IBrush CorVeiculo = new SolidColorBrush(Color.Parse("#FFFFC83D"));

        public override void Render(DrawingContext context)
        {
            var area = new Rect(Bounds.Size);
            context.FillRectangle(Fundo, area);
            if (area.Width < 1 || area.Height < 1) return;

            var pontos = ColecaoDeInformacaoShapePonto?.ToList() ?? new List<InformacaoShapePonto>();
            var veiculo = SelectedVehiclePosicaoGps;

            // Bounding box of what is drawn (every point plus the vehicle), or only around the vehicle in navigation mode.
            double minX = veiculo.X, maxX = veiculo.X, minY = veiculo.Y, maxY = veiculo.Y;
            if (!NavigationMode)
                foreach (var p in pontos)
                {
                    minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                    minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
                }
            var largura = Math.Max(maxX - minX, 50);
            var altura = Math.Max(maxY - minY, 50);
            var cx = NavigationMode ? veiculo.X : (minX + maxX) / 2;
            var cy = NavigationMode ? veiculo.Y : (minY + maxY) / 2;
            var escala = Math.Min((area.Width - 40) / largura, (area.Height - 40) / altura);
            if (escala <= 0 || double.IsNaN(escala)) escala = 1;
            escala *= Escala;
            Point Tela(double x, double y) => new(area.Width / 2 + (x - cx) * escala, area.Height / 2 - (y - cy) * escala);

            using (context.PushClip(area))
            {
                foreach (var p in pontos)
                {
                    var t = Tela(p.X, p.Y);
                    if (area.Inflate(4).Contains(t)) context.DrawEllipse(CorPonto, null, t, 3, 3);
                }

                // Vehicle: a triangle pointing along the heading.
                var centro = Tela(veiculo.X, veiculo.Y);
                var rumo = SelectedVehicleGpsHeading * Math.PI / 180;
                var frente = new Vector(Math.Sin(rumo), -Math.Cos(rumo));
                var lado = new Vector(-frente.Y, frente.X);
                var triangulo = new StreamGeometry();
                using (var g = triangulo.Open())
                {
                    g.BeginFigure(centro + frente * 16, true);
                    g.LineTo(centro - frente * 10 + lado * 9);
                    g.LineTo(centro - frente * 10 - lado * 9);
                    g.EndFigure(true);
                }
                context.DrawGeometry(CorVeiculo, new Pen(Brushes.Black, 1.5), triangulo);
            }

            var legenda = $"{SelectedVehicle?.ToString() ?? "Nenhum veículo"}   pontos: {pontos.Count}   zoom: x{Escala:0.###}{(PerspectiveMode ? "   3D" : "")}";
            var texto = new FormattedText(legenda, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, Typeface.Default, 16, Brushes.White);
            context.DrawText(texto, new Point(area.Width - texto.Width - 12, 8));
        }
    }
}
