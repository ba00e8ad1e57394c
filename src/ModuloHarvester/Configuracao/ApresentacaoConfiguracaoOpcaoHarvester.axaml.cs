/*
 * Configuration screen of the Harvester module, where a tab bar picks which of four injected
 * panels fills the ConfiguracaoShown host. A selection change goes from tab index to screen enum
 * to FuncaoShowConfiguracaoAction, which swaps the host's Content. For the report panel, the
 * report model is reloaded before the panel is shown. Calls made while the XAML is loading return
 * early, so the constructor shows the first panel itself after InitializeComponent. The Voltar tap
 * raises ShowScreenAction to go back to the navigation screen.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester.Configuracao;

public partial class ApresentacaoConfiguracaoOpcaoHarvester :
    UserControl<ModeloApresentacaoConfiguracaoOpcaoHarvester, Void, Void>
{
    /// <summary>
    /// Each panel is built once by the caller and reused. Switching tabs only swaps which instance
    /// is the host's Content, so a panel keeps its own state between visits.
    /// </summary>
    private readonly ApresentacaoConfiguracaoDadosMapaTrabalhoHarvester apresentacaoConfiguracaoDadosMapaTrabalhoHarvester;
    private readonly ApresentacaoConfiguracaoOperacaoHarvester apresentacaoConfiguracaoOperacaoHarvester;
    private readonly ApresentacaoConfiguracaoRelatorioHarvester apresentacaoConfiguracaoRelatorioHarvester;
    private readonly ApresentacaoConfiguracaoHarvester apresentacaoConfiguracaoHarvester;

    public
        ApresentacaoConfiguracaoOpcaoHarvester(
            ApresentacaoConfiguracaoDadosMapaTrabalhoHarvester apresentacaoConfiguracaoDadosMapaTrabalhoHarvester,
            ApresentacaoConfiguracaoOperacaoHarvester apresentacaoConfiguracaoOperacaoHarvester,
            ApresentacaoConfiguracaoRelatorioHarvester apresentacaoConfiguracaoRelatorioHarvester,
            ApresentacaoConfiguracaoHarvester apresentacaoConfiguracaoHarvester
        )
    {
        this.apresentacaoConfiguracaoDadosMapaTrabalhoHarvester = apresentacaoConfiguracaoDadosMapaTrabalhoHarvester;
        this.apresentacaoConfiguracaoOperacaoHarvester = apresentacaoConfiguracaoOperacaoHarvester;
        this.apresentacaoConfiguracaoRelatorioHarvester = apresentacaoConfiguracaoRelatorioHarvester;
        this.apresentacaoConfiguracaoHarvester = apresentacaoConfiguracaoHarvester;

        InitializeComponent();

        // The first tab is selected in the XAML; show its panel once the presenter exists.
        FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloHarvester.TelaApresentacaoConfiguracaoHarvester);
    }

    /// <summary>
    /// Raised with the screen the owner should display; with no subscriber, the Voltar tap does
    /// nothing.
    /// </summary>
    public event Action<TelasModuloHarvester>? ShowScreenAction;

    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasModuloHarvester.TelaApresentacaoNavegacaoModuloHarvester);
    }

    /// <summary>
    /// Maps a screen value to its panel. Values with no matching case fall into the default branch
    /// and leave the current panel in place.
    /// </summary>
    private void FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloHarvester tela)
    {
        // A selection event may be raised while the XAML is still loading.
        if (ConfiguracaoShown is null)
        {
            return;
        }

        switch (tela)
        {
            case TelaConfiguracaoModuloHarvester.TelaApresentacaoConfiguracaoHarvester:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoHarvester;
                break;
            case TelaConfiguracaoModuloHarvester.TelaApresentacaoConfiguracaoOperacaoHarvester:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoOperacaoHarvester;
                break;
            case TelaConfiguracaoModuloHarvester.TelaApresentacaoRelatorioHarvester:
                // Reloaded each time the tab is selected, so the report shows fresh data.
                apresentacaoConfiguracaoRelatorioHarvester.ModeloApresentacao.CarregarRelatorio();
                ConfiguracaoShown.Content = apresentacaoConfiguracaoRelatorioHarvester;
                break;
            case TelaConfiguracaoModuloHarvester.TelaApresentacaoConfiguracaoDadosMapaTrabalhoHarvester:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoDadosMapaTrabalhoHarvester;
                break;
            default:
                break;
        }
    }

    private void SolribexTabControl_BarraSeletorHarvester(object? sender, SelectionChangedEventArgs e)
    {
        // Selection events from any sender other than a SolribexTabControl are ignored and leave
        // the current panel shown.
        if(sender is not SolribexTabControl barraSeletor)
        {
            return;
        }

        // Tab indexes follow the XAML order: 0 configuration, 1 operation, 2 report, 3 map.
        switch (barraSeletor.SelectedIndex)
        {
            case 0:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloHarvester.TelaApresentacaoConfiguracaoHarvester
                );
                break;
            case 1:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloHarvester.TelaApresentacaoConfiguracaoOperacaoHarvester
                );
                break;
            case 2:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloHarvester.TelaApresentacaoRelatorioHarvester
                );
                break;
            case 3:
                FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloHarvester.TelaApresentacaoConfiguracaoDadosMapaTrabalhoHarvester);
                break;
            // Any other index falls back to the first panel. For example, SelectedIndex -1, which
            // Avalonia reports when nothing is selected, shows the configuration panel, as does
            // any index above 3.
            default:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloHarvester.TelaApresentacaoConfiguracaoHarvester
                );
                break;
        }
    }
}
