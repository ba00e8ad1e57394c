/*
 * Hosts the Harvester module screens in the TelaModulo content area, switching between the
 * navigation and options presenters whenever either raises ShowScreenAction. Both presenters share
 * one local handler. A request for the controller options is not shown here; it is passed to the
 * shared first-level navigation, and the current content stays as it was.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester;

/// <summary>
/// Raiz do módulo Harvester: mostra a navegação primeiro e segue os pedidos de tela da navegação e das opções.
/// </summary>
public partial class ApresentacaoColheitaFlorestalHarvester : UserControl
{
    public ApresentacaoColheitaFlorestalHarvester(
        ApresentacaoNavegacaoModuloHarvester apresentacaoNavegacaoModuloHarvester,
        ApresentacaoConfiguracaoOpcaoHarvester apresentacaoConfiguracaoOpcaoHarvester,
        NavegacaoColheitaFlorestal navegacao)
    {
        InitializeComponent();

        apresentacaoNavegacaoModuloHarvester.ShowScreenAction += MostrarTela;
        apresentacaoConfiguracaoOpcaoHarvester.ShowScreenAction += MostrarTela;
        // Begins on the navigation screen; without this call TelaModulo would keep the content
        // from the XAML.
        MostrarTela(TelasModuloHarvester.TelaApresentacaoNavegacaoModuloHarvester);

        // The local function captures the constructor's presenters and navigation, so the class
        // holds no fields for them.
        void MostrarTela(TelasModuloHarvester tela)
        {
            switch (tela)
            {
                case TelasModuloHarvester.TelaApresentacaoNavegacaoModuloHarvester:
                    TelaModulo.Content = apresentacaoNavegacaoModuloHarvester;
                    break;
                case TelasModuloHarvester.TelaApresentacaoConfiguracaoOpcaoModuloHarvester:
                    TelaModulo.Content = apresentacaoConfiguracaoOpcaoHarvester;
                    break;
                // TelaModulo is left as is; showing the controller options is handled by whoever
                // listens to the shared navigation.
                case TelasModuloHarvester.TelaApresentacaoOpcoesControlador:
                    navegacao.MostrarTela(TelasColheitaFlorestal.TelaOpcoesControlador);
                    break;
            }
        }
    }
}
