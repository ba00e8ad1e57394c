/*
 * Options screen of the Feller module: a tab bar whose selection swaps one of four injected panels
 * into the ConfiguracaoShown area. The selection handler maps the tab index to a panel identifier.
 * FuncaoShowConfiguracaoAction then does the swap, reloading the report first when that panel is
 * chosen. The back button raises ShowScreenAction, which the module root handles to return to
 * navigation. The panels are injected once and held for the control's lifetime, so each keeps its
 * state across tab switches.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalFeller;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller.Configuracao;

public partial class ApresentacaoConfiguracaoOpcaoFeller :
    UserControl<ModeloApresentacaoConfiguracaoOpcaoFeller, Void, Void>
{
    private readonly ApresentacaoConfiguracaoDadosMapaTrabalhoFeller apresentacaoConfiguracaoDadosMapaTrabalhoFeller;
    private readonly ApresentacaoConfiguracaoOperacaoFeller apresentacaoConfiguracaoOperacaoFeller;
    private readonly ApresentacaoConfiguracaoRelatorioFeller apresentacaoConfiguracaoRelatorioFeller;
    private readonly ApresentacaoConfiguracaoFeller apresentacaoConfiguracaoFeller;

    public
        ApresentacaoConfiguracaoOpcaoFeller(
            ApresentacaoConfiguracaoDadosMapaTrabalhoFeller apresentacaoConfiguracaoDadosMapaTrabalhoFeller,
            ApresentacaoConfiguracaoOperacaoFeller apresentacaoConfiguracaoOperacaoFeller,
            ApresentacaoConfiguracaoRelatorioFeller apresentacaoConfiguracaoRelatorioFeller,
            ApresentacaoConfiguracaoFeller apresentacaoConfiguracaoFeller
        )
    {
        // Fields are set before InitializeComponent, so any selection event raised while the XAML
        // loads finds them assigned.
        this.apresentacaoConfiguracaoDadosMapaTrabalhoFeller = apresentacaoConfiguracaoDadosMapaTrabalhoFeller;
        this.apresentacaoConfiguracaoOperacaoFeller = apresentacaoConfiguracaoOperacaoFeller;
        this.apresentacaoConfiguracaoRelatorioFeller = apresentacaoConfiguracaoRelatorioFeller;
        this.apresentacaoConfiguracaoFeller = apresentacaoConfiguracaoFeller;

        InitializeComponent();

        // The first tab is selected in the XAML; show its panel once the presenter exists.
        FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloFeller.TelaApresentacaoConfiguracaoFeller);
    }

    /// <summary>
    /// Raised only by the back button, always with the navigation screen; the listener decides what
    /// to show.
    /// </summary>
    public event Action<TelasModuloFeller>? ShowScreenAction;

    /// <summary>
    /// Wired from the XAML; it does not reset the tab or the shown panel, so the same panel is
    /// still in place when this screen is shown again.
    /// </summary>
    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasModuloFeller.TelaApresentacaoNavegacaoModuloFeller);
    }

    /// <summary>
    /// Central switch for the content area, shared by the constructor and the tab handler.
    /// </summary>
    private void FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloFeller tela)
    {
        // A selection event may be raised while the XAML is still loading.
        if (ConfiguracaoShown is null)
        {
            return;
        }

        switch (tela)
        {
            case TelaConfiguracaoModuloFeller.TelaApresentacaoConfiguracaoFeller:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoFeller;
                break;
            case TelaConfiguracaoModuloFeller.TelaApresentacaoConfiguracaoOperacaoFeller:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoOperacaoFeller;
                break;
            case TelaConfiguracaoModuloFeller.TelaApresentacaoRelatorioFeller:
                // Reloaded each time the tab is selected, so the report shows fresh data.
                apresentacaoConfiguracaoRelatorioFeller.ModeloApresentacao.CarregarRelatorio();
                // The report is reloaded before Content is assigned, so the panel appears with the
                // new data rather than the previous one.
                ConfiguracaoShown.Content = apresentacaoConfiguracaoRelatorioFeller;
                break;
            case TelaConfiguracaoModuloFeller.TelaApresentacaoConfiguracaoDadosMapaTrabalhoFeller:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoDadosMapaTrabalhoFeller;
                break;
            // Unlisted values leave the current panel in place.
            default:
                break;
        }
    }

    /// <summary>
    /// Wired from the XAML to the tab bar's selection event; the pattern check ignores any other
    /// sender. For example, picking the third tab gives SelectedIndex 2, which maps to the report
    /// and triggers its reload.
    /// </summary>
    private void SolribexTabControl_BarraSeletorFeller(object? sender, SelectionChangedEventArgs e)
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
                    TelaConfiguracaoModuloFeller.TelaApresentacaoConfiguracaoFeller
                );
                break;
            case 1:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloFeller.TelaApresentacaoConfiguracaoOperacaoFeller
                );
                break;
            case 2:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloFeller.TelaApresentacaoRelatorioFeller
                );
                break;
            case 3:
                FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloFeller.TelaApresentacaoConfiguracaoDadosMapaTrabalhoFeller);
                break;
            // Any other index, such as -1 when nothing is selected, falls back to the
            // configuration panel.
            default:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloFeller.TelaApresentacaoConfiguracaoFeller
                );
                break;
        }
    }
}
