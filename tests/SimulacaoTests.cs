/*
 * Runs each module's simulated controller tick by tick through navigation view models built from
 * the real container. It checks the times, speeds, distances, areas, tree counts and alarms that
 * accumulate. ComandoAlterarStatus switches the controller on or off, ComandoSimularEletronica
 * sends the electronics signal, and each Tick counts as one second. The expected numbers follow
 * from the default parameters: the maximum speed in transit and the minimum speed at work.
 */
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.DependencyInversion;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalFeller;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalForwarder;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Mathematics.Model.Dimensions;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Tests;

/// <summary>The simulated controller of each module, driven through the navigation view models.</summary>
public class SimulacaoTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test gets its own container and
    /// models.
    /// </summary>
    private readonly IServiceProvider container = new ApresentacaoColheitaAplicativoContainerBuilder().Build();

    private static void Ticks(ModeloAplicacaoControladorColheitaFlorestalManual modelo, int segundos)
    {
        for (var i = 0; i < segundos; i++)
        {
            modelo.Tick();
        }
    }

    [Fact]
    public void Harvester_counts_times_speed_area_and_trees_per_hour_by_state()
    {
        var navegacao = ActivatorUtilities.CreateInstance<ModeloApresentacaoNavegacaoHarvester>(container);
        var modelo = navegacao.ModeloAplicacaoControladorColheitaFlorestalHarvesterManual;
        var status = modelo.Controlador.StatusControlador;
        var indicadores = (IndicadoresColheitaFlorestalQuilometro)modelo.Indicadores;

        navegacao.ComandoSimularEletronica.Execute(true);
        // While the controller is off, ticks count as stopped time and the speed stays at 0, even
        // after a signal.
        Ticks(modelo, 2);
        Assert.Equal(0, indicadores.ArvoresCortadas);
        Assert.Equal(2, indicadores.TempoParado.Value);
        Assert.Equal(0, status.Velocidade.Value);

        modelo.ComandoAlterarStatus.Execute(null);
        // Once the controller is on, ticks count as transit at the maximum speed and add no worked
        // area.
        Ticks(modelo, 3);
        Assert.Equal(3, indicadores.TempoTranslado.Value);
        Assert.Equal(modelo.Parametros.VelocidadeMaxima.Value, status.Velocidade.Value);
        Assert.Equal(0, indicadores.AreaTrabalhada.Value);

        // A signal given while the controller is on starts the work: floor lines update and the
        // speed drops to the minimum.
        navegacao.ComandoSimularEletronica.Execute(true);
        Assert.True(modelo.UpdateFloorLines);
        Ticks(modelo, 36);
        Assert.Equal(1, indicadores.ArvoresCortadas);
        Assert.Equal(36, indicadores.TempoTrabalhado.Value);
        // Total time sums every tick: 2 stopped, 3 in transit and 36 worked give 41.
        Assert.Equal(41, modelo.TempoTotal.Value);
        Assert.Equal(modelo.Parametros.VelocidadeMinima.Value, status.Velocidade.Value);
        // 5 km/h for 36 s is 0.05 km, by a 4 m width: 0.0002 km².
        Assert.Equal(0.0002, indicadores.AreaTrabalhada.Value, 9);
        // One tree in 36 s gives 3600 / 36 = 100 trees per hour.
        Assert.Equal(100, indicadores.ArvoresCortadasPorHora);
        Assert.NotEqual(default, status.Posicao);

        // A false signal ends the work, so the next tick is transit again (3 + 1 = 4). Switching
        // off then adds one stopped second.
        navegacao.ComandoSimularEletronica.Execute(false);
        Ticks(modelo, 1);
        Assert.Equal(4, indicadores.TempoTranslado.Value);
        Assert.False(modelo.UpdateFloorLines);

        modelo.ComandoAlterarStatus.Execute(null);
        Ticks(modelo, 1);
        Assert.Equal(3, indicadores.TempoParado.Value);
        Assert.Equal(0, status.Velocidade.Value);
    }

    [Fact]
    public void Feller_keeps_the_worked_area_in_hectares()
    {
        var navegacao = ActivatorUtilities.CreateInstance<ModeloApresentacaoNavegacaoFeller>(container);
        var modelo = navegacao.ModeloAplicacaoControladorColheitaFlorestalFellerManual;

        modelo.ComandoAlterarStatus.Execute(null);
        navegacao.ComandoSimularEletronica.Execute(true);
        Ticks(modelo, 36);

        // 0.05 km by 4 m: 200 m², 0.02 ha.
        Assert.Equal(0.02, ((IndicadoresColheitaFlorestalFeller)modelo.Indicadores).AreaTrabalhada.Value, 9);
    }

    [Fact]
    public void Forwarder_keeps_time_and_distance_of_loaded_and_empty_trips()
    {
        var navegacao = ActivatorUtilities.CreateInstance<ModeloApresentacaoNavegacaoForwarder>(container);
        var modelo = navegacao.ModeloAplicacaoControladorColheitaFlorestalForwarderManual;
        var indicadores = (IndicadoresColheitaFlorestalViagem)modelo.Indicadores;

        modelo.ComandoAlterarStatus.Execute(null);
        // 30 s empty counts as 0.5 at 12 km/h, which is 12 × 30 / 3600 = 0.1 km. After the signal,
        // 60 s loaded counts as 1 at 5 km/h, about 0.0833 km.
        Ticks(modelo, 30);
        navegacao.ComandoSimularEletronica.Execute(true);
        Ticks(modelo, 60);

        Assert.Equal(0.5, indicadores.TempoViagemVazio.Value, 9);
        Assert.Equal(12.0 * 30 / 3600, indicadores.DistanciaViagemVazio.Value, 9);
        Assert.Equal(1, indicadores.TempoViagemCheio.Value, 9);
        Assert.Equal(5.0 * 60 / 3600, indicadores.DistanciaViagemCheio.Value, 9);
    }

    [Fact]
    public void Trees_too_close_in_time_or_past_the_maximum_raise_alarms()
    {
        var navegacao = ActivatorUtilities.CreateInstance<ModeloApresentacaoNavegacaoHarvester>(container);
        var modelo = navegacao.ModeloAplicacaoControladorColheitaFlorestalHarvesterManual;
        modelo.Parametros.NumeroMaximoArvores = new Percent(2);
        modelo.ComandoAlterarStatus.Execute(null);

        navegacao.ComandoSimularEletronica.Execute(true);
        Ticks(modelo, 5);
        navegacao.ComandoSimularEletronica.Execute(true);
        Assert.Empty(modelo.Alarmes);

        // With the maximum at 2, the signal that brings the count to 2 must raise a single
        // 'máximo' alarm.
        navegacao.ComandoSimularEletronica.Execute(true);
        Assert.Equal(2, modelo.Indicadores.ArvoresCortadas);
        var maximo = Assert.Single(modelo.Alarmes);
        Assert.Contains("máximo", maximo.TipoAlarme);

        modelo.Parametros.NumeroMaximoArvores = new Percent(10);
        // This signal follows the last one with no tick between them, so it adds a 'mínimo' alarm,
        // stamped with a two-digit day and month, a four-digit year and a time in hours, minutes
        // and seconds.
        navegacao.ComandoSimularEletronica.Execute(true);
        Assert.Equal(3, modelo.Indicadores.ArvoresCortadas);
        Assert.Contains("mínimo", modelo.Alarmes[1].TipoAlarme);
        Assert.Matches(@"^\d{2}/\d{2}/\d{4}$", modelo.Alarmes[1].Data);
        Assert.Matches(@"^\d{2}:\d{2}:\d{2}$", modelo.Alarmes[1].Hora);
    }

    [Fact]
    public void Each_module_has_one_shared_application_model()
    {
        // The navigation view model must receive the same instance that the container hands out,
        // while the forwarder and the skidder get separate instances.
        Assert.Same(
            ActivatorUtilities.CreateInstance<ModeloApresentacaoNavegacaoHarvester>(container).ModeloAplicacaoControladorColheitaFlorestalHarvesterManual,
            container.GetRequiredService<ModeloAplicacaoControladorColheitaFlorestalHarvesterManual>());
        Assert.NotSame(
            container.GetRequiredService<ModeloAplicacaoControladorColheitaFlorestalForwarderManual>(),
            container.GetRequiredService<ModeloAplicacaoControladorColheitaFlorestalSkidderManual>());
    }
}
