/*
 * Hosts the Forwarder module screens in the TelaModulo content area, switching between the
 * navigation and options presenters when either raises ShowScreenAction. Both presenters share one
 * local handler. A request for the controller options is not displayed here; it is forwarded to
 * the shared first-level navigation, and the current content is left unchanged.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder;

/// <summary>
/// Raiz do módulo Forwarder: mostra a navegação primeiro e segue os pedidos de tela da navegação e das opções.
/// </summary>
public partial class ApresentacaoColheitaFlorestalForwarder : UserControl
{
    public ApresentacaoColheitaFlorestalForwarder(
        ApresentacaoNavegacaoModuloForwarder apresentacaoNavegacaoModuloForwarder,
        ApresentacaoConfiguracaoOpcaoForwarder apresentacaoConfiguracaoOpcaoForwarder,
        NavegacaoColheitaFlorestal navegacao)
    {
        InitializeComponent();

        apresentacaoNavegacaoModuloForwarder.ShowScreenAction += MostrarTela;
        apresentacaoConfiguracaoOpcaoForwarder.ShowScreenAction += MostrarTela;
        // Opens on the navigation screen; without this call TelaModulo would keep the content set
        // in the XAML.
        MostrarTela(TelasModuloForwarder.TelaApresentacaoNavegacaoModuloForwarder);

        // The local function captures the constructor's presenters and navigation, so no fields
        // are kept for them.
        void MostrarTela(TelasModuloForwarder tela)
        {
            switch (tela)
            {
                case TelasModuloForwarder.TelaApresentacaoNavegacaoModuloForwarder:
                    TelaModulo.Content = apresentacaoNavegacaoModuloForwarder;
                    break;
                case TelasModuloForwarder.TelaApresentacaoConfiguracaoOpcaoModuloForwarder:
                    TelaModulo.Content = apresentacaoConfiguracaoOpcaoForwarder;
                    break;
                // Does not touch TelaModulo; showing the controller options belongs to whoever
                // listens to the shared navigation.
                case TelasModuloForwarder.TelaApresentacaoOpcoesControlador:
                    navegacao.MostrarTela(TelasColheitaFlorestal.TelaOpcoesControlador);
                    break;
            }
        }
    }
}
