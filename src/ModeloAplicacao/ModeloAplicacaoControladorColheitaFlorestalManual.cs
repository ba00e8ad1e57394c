/*
 * Simulates a manual forest-harvesting controller for one module and holds its figures. The UI
 * switches the controller through ComandoAlterarStatus and feeds SimularEletronica, which counts
 * trees and loads or unloads the machine. Tick, called once a second, charges the second to
 * stopped, working or transit time, moves the position, and adds worked area and trips to the
 * module's indicators. Parameters are edited in a copy that is saved into, or reset from, the set
 * the simulation reads.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Avalonia;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

/// <summary>
/// Controlador manual simulado de um módulo: liga e desliga, conta as árvores pela eletrônica simulada e, a cada
/// segundo (<see cref="Tick"/>), soma os tempos, move a máquina e soma a área trabalhada.
/// </summary>
public abstract partial class ModeloAplicacaoControladorColheitaFlorestalManual : ObservableObject
{
    private readonly ModeloAplicacaoTrabalhoColheitaFlorestal trabalho;
    /// <summary>
    /// Holds the TempoTotal second of the last counted tree and stays null until the first tree.
    /// The subtraction with null then yields null, so the minimum-time test is false and the first
    /// tree never raises that alarm.
    /// </summary>
    private float? tempoUltimaArvore;

    [ObservableProperty] private Second tempoTotal;
    [ObservableProperty, NotifyPropertyChangedFor(nameof(UpdateFloorLines))] private bool carregado;

    protected ModeloAplicacaoControladorColheitaFlorestalManual(
        ModeloAplicacaoTrabalhoColheitaFlorestal trabalho,
        IndicadoresColheitaFlorestal indicadores)
    {
        this.trabalho = trabalho;
        Indicadores = indicadores;
        // The editable copy starts equal to the live parameters, so the configuration screen opens
        // with the values in use.
        ParametrosEditavel.CopiarDe(Parametros);
        ComandoAlterarStatus = new RelayCommand(AlterarStatus);
        // The work object is shared by all modules, so any change to it is raised again as
        // TrabalhoSelecionado to refresh bindings on this model.
        trabalho.PropertyChanged += (_, _) => OnPropertyChanged(nameof(TrabalhoSelecionado));
    }

    public ControladorColheitaFlorestal Controlador { get; } = new();

    public IndicadoresColheitaFlorestal Indicadores { get; }

    /// <summary>Parâmetros usados pela simulação.</summary>
    public ParametrosColheitaFlorestal Parametros { get; } = new();

    /// <summary>Parâmetros em edição na tela de configuração, copiados para <see cref="Parametros"/> ao salvar.</summary>
    public ParametrosColheitaFlorestal ParametrosEditavel { get; } = new();

    public ObservableCollection<AlarmeColheitaFlorestal> Alarmes { get; } = [];

    public ObservableCollection<InformacaoShapePonto> ImportedPonto { get; } = [];

    public Dados? TrabalhoSelecionado => trabalho.TrabalhoSelecionado;

    public bool PerspectiveMode { get; private set; }

    public bool NavigationMode { get; private set; }

    /// <summary>As linhas de trabalho são desenhadas enquanto a máquina trabalha (ligada e carregada).</summary>
    public bool UpdateFloorLines => Controlador.StatusControlador.Status && Carregado;

    public IRelayCommand ComandoAlterarStatus { get; }

    public void SetPerspectiveMode(bool perspectiveMode)
    {
        PerspectiveMode = perspectiveMode;
        OnPropertyChanged(nameof(PerspectiveMode));
    }

    public void SetNavigationMode(bool navigationMode)
    {
        NavigationMode = navigationMode;
        OnPropertyChanged(nameof(NavigationMode));
    }

    public void SalvarParametros() => Parametros.CopiarDe(ParametrosEditavel);

    public void DescartarParametros() => ParametrosEditavel.CopiarDe(Parametros);

    /// <summary>
    /// Eletrônica simulada, só com o controlador ligado: <c>true</c> corta uma árvore e carrega a máquina,
    /// <c>false</c> descarrega.
    /// </summary>
    public void SimularEletronica(bool carregar)
    {
        if (!Controlador.StatusControlador.Status)
        {
            return;
        }

        if (!carregar)
        {
            Carregado = false;
            return;
        }

        // At the maximum, which is 100 trees with the default parameters, the tree is refused.
        // Only the alarm is recorded, and the load state stays as it was.
        if (Indicadores.ArvoresCortadas >= Parametros.NumeroMaximoArvores.Value)
        {
            RegistrarAlarme("Número máximo");
            return;
        }

        // A tree inside the minimum time still counts and loads the machine; the alarm only marks
        // it. With a 5 s minimum, trees at 100 s and 103 s leave a 3 s gap and raise the alarm.
        if (TempoTotal.Value - tempoUltimaArvore < Parametros.TempoMinimoEntreArvores.Value)
        {
            RegistrarAlarme("Tempo mínimo");
        }

        tempoUltimaArvore = TempoTotal.Value;
        Indicadores.ArvoresCortadas++;
        Carregado = true;
    }

    /// <summary>Um segundo de simulação.</summary>
    public void Tick()
    {
        var status = Controlador.StatusControlador;
        double velocidade = 0;
        if (!status.Status)
        {
            Indicadores.TempoParado = new Second(Indicadores.TempoParado.Value + 1);
        }
        else if (Carregado)
        {
            Indicadores.TempoTrabalhado = new Second(Indicadores.TempoTrabalhado.Value + 1);
            velocidade = Parametros.VelocidadeMinima.Value;
        }
        else
        {
            Indicadores.TempoTranslado = new Second(Indicadores.TempoTranslado.Value + 1);
            velocidade = Parametros.VelocidadeMaxima.Value;
        }

        // TempoTotal is rebuilt from the three counters rather than incremented, so it equals
        // their sum and serves as the clock that SimularEletronica compares tree times against.
        TempoTotal = new Second(
            Indicadores.TempoParado.Value + Indicadores.TempoTrabalhado.Value + Indicadores.TempoTranslado.Value);
        status.Velocidade = new KilometrePerHour(velocidade);
        status.Horario = DateTime.Now;

        if (status.Status)
        {
            // Dividing km/h by 3600 gives the distance covered in one second: 5 km/h gives about
            // 0.00139 km, which is 1.39 m.
            var distanciaKm = velocidade / 3600;
            var rumo = status.Heading * Math.PI / 180;
            // Heading is in degrees: 0 moves along +Y and 90 moves along +X, and the step is
            // converted to metres.
            status.Posicao += new Point(Math.Sin(rumo), Math.Cos(rumo)) * (distanciaKm * 1000);
            if (Carregado)
            {
                // Area grows only while the machine is loaded, and the indicator subclass picks
                // the unit. The Feller indicator turns 0.00139 km by 4 m into 0.000556 ha.
                Indicadores.AdicionarArea(distanciaKm, Parametros.LarguraDeAplicacao.Value);
            }

            // This runs whether the machine is loaded or empty. The base indicator ignores it,
            // while the trip indicator adds one second and the distance to the loaded or empty
            // totals.
            Indicadores.AdicionarViagem(Carregado, distanciaKm);
        }

        // Trees per working hour, truncated to ushort and capped at its maximum: 10 trees over
        // 1800 working seconds give 20, and no working time gives 0.
        var horasTrabalhadas = Indicadores.TempoTrabalhado.Value / 3600;
        Indicadores.ArvoresCortadasPorHora = horasTrabalhadas > 0
            ? (ushort)Math.Min(ushort.MaxValue, Indicadores.ArvoresCortadas / horasTrabalhadas)
            : (ushort)0;
    }

    private void AlterarStatus()
    {
        Controlador.StatusControlador.Status = !Controlador.StatusControlador.Status;
        // Status lives on a separate status object, so the change to UpdateFloorLines, which
        // depends on it, has to be raised by hand here.
        OnPropertyChanged(nameof(UpdateFloorLines));
    }

    private void RegistrarAlarme(string tipoAlarme) =>
        Alarmes.Add(new AlarmeColheitaFlorestal(tipoAlarme, DateTime.Now));
}

/// <summary>
/// O trabalho escolhido na seleção de dados de trabalho, comum aos quatro módulos.
/// </summary>
public partial class ModeloAplicacaoTrabalhoColheitaFlorestal : ObservableObject
{
    [ObservableProperty] private Dados? trabalhoSelecionado;
}

public class ModeloAplicacaoControladorColheitaFlorestalHarvesterManual(ModeloAplicacaoTrabalhoColheitaFlorestal trabalho)
    : ModeloAplicacaoControladorColheitaFlorestalManual(trabalho, new IndicadoresColheitaFlorestalQuilometro());

public class ModeloAplicacaoControladorColheitaFlorestalForwarderManual(ModeloAplicacaoTrabalhoColheitaFlorestal trabalho)
    : ModeloAplicacaoControladorColheitaFlorestalManual(trabalho, new IndicadoresColheitaFlorestalViagem());

public class ModeloAplicacaoControladorColheitaFlorestalFellerManual(ModeloAplicacaoTrabalhoColheitaFlorestal trabalho)
    : ModeloAplicacaoControladorColheitaFlorestalManual(trabalho, new IndicadoresColheitaFlorestalFeller());

public class ModeloAplicacaoControladorColheitaFlorestalSkidderManual(ModeloAplicacaoTrabalhoColheitaFlorestal trabalho)
    : ModeloAplicacaoControladorColheitaFlorestalManual(trabalho, new IndicadoresColheitaFlorestalViagem());
