/*
 * Hosts the skidder configuration area. Four child views are injected once and kept in fields, and
 * a tab bar swaps which one fills the ConfiguracaoShown content host. A tab selection passes
 * through the tab handler to FuncaoShowConfiguracaoAction, which maps a screen value to one of the
 * stored views. The back button instead raises ShowScreenAction, so the owner can switch to the
 * navigation screen.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder.Configuracao;

public partial class ApresentacaoConfiguracaoOpcaoSkidder :
    UserControl<ModeloApresentacaoConfiguracaoOpcaoSkidder, Void, Void>
{
    /// <summary>
    /// The same view instances are reused on every tab switch, so any state they hold carries over
    /// between visits.
    /// </summary>
    private readonly ApresentacaoConfiguracaoDadosMapaTrabalhoSkidder apresentacaoConfiguracaoDadosMapaTrabalhoSkidder;
    private readonly ApresentacaoConfiguracaoOperacaoSkidder apresentacaoConfiguracaoOperacaoSkidder;
    private readonly ApresentacaoConfiguracaoRelatorioSkidder apresentacaoConfiguracaoRelatorioSkidder;
    private readonly ApresentacaoConfiguracaoSkidder apresentacaoConfiguracaoSkidder;

    public
        ApresentacaoConfiguracaoOpcaoSkidder(
            ApresentacaoConfiguracaoDadosMapaTrabalhoSkidder apresentacaoConfiguracaoDadosMapaTrabalhoSkidder,
            ApresentacaoConfiguracaoOperacaoSkidder apresentacaoConfiguracaoOperacaoSkidder,
            ApresentacaoConfiguracaoRelatorioSkidder apresentacaoConfiguracaoRelatorioSkidder,
            ApresentacaoConfiguracaoSkidder apresentacaoConfiguracaoSkidder
        )
    {
        this.apresentacaoConfiguracaoDadosMapaTrabalhoSkidder = apresentacaoConfiguracaoDadosMapaTrabalhoSkidder;
        this.apresentacaoConfiguracaoOperacaoSkidder = apresentacaoConfiguracaoOperacaoSkidder;
        this.apresentacaoConfiguracaoRelatorioSkidder = apresentacaoConfiguracaoRelatorioSkidder;
        this.apresentacaoConfiguracaoSkidder = apresentacaoConfiguracaoSkidder;

        // Must run before the initial screen is chosen, because until it has run the content host
        // is still null and FuncaoShowConfiguracaoAction would return without showing anything.
        InitializeComponent();

        FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloSkidder.TelaApresentacaoConfiguracaoSkidder);
    }

    /// <summary>
    /// Raised only by the back button; with no subscriber, the tap does nothing.
    /// </summary>
    public event Action<TelasModuloSkidder>? ShowScreenAction;

    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasModuloSkidder.TelaApresentacaoNavegacaoModuloSkidder);
    }

    private void FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloSkidder tela)
    {
        // Guards calls made before the layout exists; the request is dropped, not queued for
        // later.
        if (ConfiguracaoShown is null)
        {
            return;
        }

        switch (tela)
        {
            case TelaConfiguracaoModuloSkidder.TelaApresentacaoConfiguracaoSkidder:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoSkidder;
                break;
            case TelaConfiguracaoModuloSkidder.TelaApresentacaoConfiguracaoOperacaoSkidder:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoOperacaoSkidder;
                break;
            case TelaConfiguracaoModuloSkidder.TelaApresentacaoRelatorioSkidder:
                // CarregarRelatorio runs on every selection of this tab, not only the first one,
                // and runs before the view is placed in the host.
                apresentacaoConfiguracaoRelatorioSkidder.ModeloApresentacao.CarregarRelatorio();
                ConfiguracaoShown.Content = apresentacaoConfiguracaoRelatorioSkidder;
                break;
            case TelaConfiguracaoModuloSkidder.TelaApresentacaoConfiguracaoDadosMapaTrabalhoSkidder:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoDadosMapaTrabalhoSkidder;
                break;
            // Any other screen value leaves the currently shown view in place.
            default:
                break;
        }
    }

    private void SolribexTabControl_BarraSeletorSkidder(object? sender, SelectionChangedEventArgs e)
    {
        if(sender is not SolribexTabControl barraSeletor)
        {
            return;
        }

        // Tab positions are fixed: 0 is general configuration, 1 is operation, 2 is report and 3
        // is work map data. For example, selecting index 2 reloads the report and then shows it.
        switch (barraSeletor.SelectedIndex)
        {
            case 0:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloSkidder.TelaApresentacaoConfiguracaoSkidder
                );
                break;
            case 1:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloSkidder.TelaApresentacaoConfiguracaoOperacaoSkidder
                );
                break;
            case 2:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloSkidder.TelaApresentacaoRelatorioSkidder
                );
                break;
            case 3:
                FuncaoShowConfiguracaoAction(TelaConfiguracaoModuloSkidder.TelaApresentacaoConfiguracaoDadosMapaTrabalhoSkidder);
                break;
            // Any other index, such as -1 when the selection is cleared, falls back to the general
            // configuration screen instead of keeping the previous view.
            default:
                FuncaoShowConfiguracaoAction(
                    TelaConfiguracaoModuloSkidder.TelaApresentacaoConfiguracaoSkidder
                );
                break;
        }
    }
}
