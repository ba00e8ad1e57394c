/*
 * Provides the base presentation models behind a module's screens, each built on that module's
 * controller model or on the navigation object. The navigation base exposes the controller's
 * imported points and simulated electronics, and the configuration base saves or discards edited
 * parameters. The operation base only goes back, and the report base takes a snapshot of time
 * shares and alarms whenever CarregarRelatorio is called.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.Dispositivos;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;
using Solribex.Mathematics.Model.Dimensions;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;

/// <summary>
/// Base dos modelos de navegação: mapa, menu de vista, monitor de dispositivos e eletrônica simulada.
/// </summary>
public partial class ModeloApresentacaoNavegacao(
    ModeloAplicacaoControladorColheitaFlorestalManual modelo,
    MonitorDispositivos monitorDispositivos) : ObservableObject
{
    [ObservableProperty] private bool exibirMenuVista;

    public MonitorDispositivos MonitorDispositivos { get; } = monitorDispositivos;

    /// <summary>
    /// Returns the controller's own collection, so points that the map tab imports into it appear
    /// on this map without copying.
    /// </summary>
    public ObservableCollection<InformacaoShapePonto> ImportedPonto => modelo.ImportedPonto;

    /// <summary>
    /// The bound parameter decides the action: true cuts a tree and loads the machine, and false
    /// unloads it. Nothing happens while the controller is off.
    /// </summary>
    public IRelayCommand<bool> ComandoSimularEletronica { get; } = new RelayCommand<bool>(modelo.SimularEletronica);
}

/// <summary>
/// Base das telas Configuração: salvar copia os parâmetros editados para a simulação; voltar os descarta.
/// </summary>
public class ModeloApresentacaoConfiguracaoParametros
{
    public ModeloApresentacaoConfiguracaoParametros(
        ModeloAplicacaoControladorColheitaFlorestalManual modelo,
        NavegacaoColheitaFlorestal navegacao,
        TelasColheitaFlorestal telaModulo)
    {
        ComandoSalvar = new RelayCommand(modelo.SalvarParametros);
        // Unsaved edits are reset to the live values before leaving, so reopening the screen shows
        // what the simulation uses. Saving does not navigate.
        ComandoVoltar = new RelayCommand(() =>
        {
            modelo.DescartarParametros();
            navegacao.MostrarTela(telaModulo);
        });
    }

    public IRelayCommand ComandoSalvar { get; }

    public IRelayCommand ComandoVoltar { get; }
}

/// <summary>
/// Base das telas Operação: voltar leva à navegação do módulo.
/// </summary>
public class ModeloApresentacaoConfiguracaoOperacao(NavegacaoColheitaFlorestal navegacao, TelasColheitaFlorestal telaModulo)
{
    public IRelayCommand ComandoVoltar { get; } = new RelayCommand(() => navegacao.MostrarTela(telaModulo));
}

/// <summary>
/// Base das telas Relatório: parcela de cada tempo e lista de alarmes.
/// </summary>
public partial class ModeloApresentacaoConfiguracaoRelatorio(ModeloAplicacaoControladorColheitaFlorestalManual modelo)
    : ObservableObject
{
    [ObservableProperty] private Percent pocentagemTrabalhado;
    [ObservableProperty] private Percent pocentagemTranslado;
    [ObservableProperty] private Percent pocentagemParado;

    public ObservableCollection<AlarmeColheitaFlorestal> ListaBibliotecaAlarmes { get; } = [];

    public void CarregarRelatorio()
    {
        var indicadores = modelo.Indicadores;
        // Each share is a fraction of the summed time: 30 s working, 60 s transit and 10 s stopped
        // give 30, 60 and 10 percent.
        var total = indicadores.TempoTrabalhado.Value + indicadores.TempoTranslado.Value + indicadores.TempoParado.Value;
        PocentagemTrabalhado = Parcela(indicadores.TempoTrabalhado.Value, total);
        PocentagemTranslado = Parcela(indicadores.TempoTranslado.Value, total);
        PocentagemParado = Parcela(indicadores.TempoParado.Value, total);

        // The alarm list is a copy taken at this call, so alarms recorded later appear only after
        // the next CarregarRelatorio.
        ListaBibliotecaAlarmes.Clear();
        foreach (var alarme in modelo.Alarmes)
        {
            ListaBibliotecaAlarmes.Add(alarme);
        }
    }

    /// <summary>
    /// With no time recorded yet the total is 0, and every share becomes Percent.Zero instead of
    /// dividing by zero.
    /// </summary>
    private static Percent Parcela(float tempo, float total) =>
        total > 0 ? new Percent(tempo * 100 / total) : Percent.Zero;
}
