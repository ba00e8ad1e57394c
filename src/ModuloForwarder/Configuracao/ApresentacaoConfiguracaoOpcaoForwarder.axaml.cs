/*
 * Options screen of the Forwarder module: a tab bar whose selection puts one of four injected
 * panels into the ConfiguracaoShown area. The selection handler turns the tab index into a panel
 * identifier. FuncaoShowConfiguracaoAction then performs the swap, first reloading the report when
 * that panel is picked. The back button raises ShowScreenAction, which the module root handles to
 * go back to navigation. The panels are injected once and kept for the control's lifetime, so each
 * one retains its state between tab switches.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalForwarder;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder.Configuracao;

public partial class ApresentacaoConfiguracaoOpcaoForwarder :
    UserControl<ModeloApresentacaoConfiguracaoOpcaoForwarder, Void, Void>
{
    private readonly ApresentacaoConfiguracaoDadosMapaTrabalhoForwarder apresentacaoConfiguracaoDadosMapaTrabalhoForwarder;
    private readonly ApresentacaoConfiguracaoOperacaoForwarder apresentacaoConfiguracaoOperacaoForwarder;
    private readonly ApresentacaoConfiguracaoRelatorioForwarder apresentacaoConfiguracaoRelatorioForwarder;
    private readonly ApresentacaoConfiguracaoForwarder apresentacaoConfiguracaoForwarder;

    public
        ApresentacaoConfiguracaoOpcaoForwarder(
            ApresentacaoConfiguracaoDadosMapaTrabalhoForwarder apresentacaoConfiguracaoDadosMapaTrabalhoForwarder,
            ApresentacaoConfiguracaoOperacaoForwarder apresentacaoConfiguracaoOperacaoForwarder,
            ApresentacaoConfiguracaoRelatorioForwarder apresentacaoConfiguracaoRelatorioForwarder,
            ApresentacaoConfiguracaoForwarder apresentacaoConfiguracaoForwarder
        )
    {
        // Assigned before InitializeComponent, so a selection event raised during the XAML load
        // already finds the panels set.
        this.apresentacaoConfiguracaoDadosMapaTrabalhoForwarder = apresentacaoConfiguracaoDadosMapaTrabalhoForwarder;
        this.apresentacaoConfiguracaoOperacaoForwarder = apresentacaoConfiguracaoOperacaoForwarder;
        this.apresentacaoConfiguracaoRelatorioForwarder = apresentacaoConfiguracaoRelatorioForwarder;
        this.apresentacaoConfiguracaoForwarder = apresentacaoConfiguracaoForwarder;

        InitializeComponent();

        // The first tab is selected in the XAML; show its panel once the presenter exists.
        FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloForwarder.TelaApresentacaoConfiguracaoForwarder);
    }

    /// <summary>
    /// Raised only by the back button, always with the navigation screen; subscribers decide what
    /// to show.
    /// </summary>
    public event Action<TelasModuloForwarder>? ShowScreenAction;

    /// <summary>
    /// Wired from the XAML; it resets neither the tab nor the panel, so the same panel is still
    /// shown when this screen returns.
    /// </summary>
    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasModuloForwarder.TelaApresentacaoNavegacaoModuloForwarder);
    }

    /// <summary>
    /// Single switch for the content area, used both by the constructor and by the tab handler.
    /// </summary>
    private void FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloForwarder tela)
    {
        // A selection event may be raised while the XAML is still loading.
        if (ConfiguracaoShown is null)
        {
            return;
        }

        switch (tela)
        {
            case TelaConfiguracaoModuloForwarder.TelaApresentacaoConfiguracaoForwarder:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoForwarder;
                break;
            case TelaConfiguracaoModuloForwarder.TelaApresentacaoConfiguracaoOperacaoForwarder:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoOperacaoForwarder;
                break;
            case TelaConfiguracaoModuloForwarder.TelaApresentacaoRelatorioForwarder:
                // Reloaded each time the tab is selected, so the report shows fresh data.
                apresentacaoConfiguracaoRelatorioForwarder.ModeloApresentacao.CarregarRelatorio();
                // The reload happens before Content is assigned, so the panel first appears with
                // fresh data rather than the previous figures.
                ConfiguracaoShown.Content = apresentacaoConfiguracaoRelatorioForwarder;
                break;
            case TelaConfiguracaoModuloForwarder.TelaApresentacaoConfiguracaoDadosMapaTrabalhoForwarder:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoDadosMapaTrabalhoForwarder;
                break;
            // Values not listed keep the current panel.
            default:
                break;
        }
    }

    /// <summary>
    /// Wired from the XAML to the tab bar's selection event; the pattern check skips any other
    /// sender. For example, choosing the fourth tab yields SelectedIndex 3 and shows the map panel.
    /// </summary>
    private void SolribexTabControl_BarraSeletorForwarder(object? sender, SelectionChangedEventArgs e)
    {
        if(sender is not SolribexTabControl barraSeletor)
        {
            return;
        }

        // Tab indexes follow the XAML order: 0 configuration, 1 operation, 2 report, 3 map.
        switch (barraSeletor.SelectedIndex)
        {
            case 0:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloForwarder.TelaApresentacaoConfiguracaoForwarder
                );
                break;
            case 1:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloForwarder.TelaApresentacaoConfiguracaoOperacaoForwarder
                );
                break;
            case 2:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloForwarder.TelaApresentacaoRelatorioForwarder
                );
                break;
            case 3:
                FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloForwarder.TelaApresentacaoConfiguracaoDadosMapaTrabalhoForwarder);
                break;
            // Any other index, such as -1 with no selection, falls back to the configuration
            // panel.
            default:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloForwarder.TelaApresentacaoConfiguracaoForwarder
                );
                break;
        }
    }
}
