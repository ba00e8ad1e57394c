/*
 * Root of the Skidder module, where the navigation screen and the configuration-options screen
 * both raise ShowScreenAction. The constructor subscribes one local function to each of them. That
 * function either swaps TelaModulo's Content between the two screens or, for the
 * controller-options request, hands control to the outer forestry-harvest navigation.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder;

/// <summary>
/// Raiz do módulo Skidder: mostra a navegação primeiro e segue os pedidos de tela da navegação e das opções.
/// </summary>
public partial class ApresentacaoColheitaFlorestalSkidder : UserControl
{
    public ApresentacaoColheitaFlorestalSkidder(
        ApresentacaoNavegacaoModuloSkidder apresentacaoNavegacaoModuloSkidder,
        ApresentacaoConfiguracaoOpcaoSkidder apresentacaoConfiguracaoOpcaoSkidder,
        NavegacaoColheitaFlorestal navegacao)
    {
        InitializeComponent();

        apresentacaoNavegacaoModuloSkidder.ShowScreenAction += MostrarTela;
        apresentacaoConfiguracaoOpcaoSkidder.ShowScreenAction += MostrarTela;
        MostrarTela(TelasModuloSkidder.TelaApresentacaoNavegacaoModuloSkidder);

        void MostrarTela(TelasModuloSkidder tela)
        {
            // Screen values without a case are ignored and leave the current screen in place.
            switch (tela)
            {
                case TelasModuloSkidder.TelaApresentacaoNavegacaoModuloSkidder:
                    TelaModulo.Content = apresentacaoNavegacaoModuloSkidder;
                    break;
                case TelasModuloSkidder.TelaApresentacaoConfiguracaoOpcaoModuloSkidder:
                    TelaModulo.Content = apresentacaoConfiguracaoOpcaoSkidder;
                    break;
                // Leaving the module changes only the outer navigation; TelaModulo keeps whichever
                // Skidder screen it last showed.
                case TelasModuloSkidder.TelaApresentacaoOpcoesControlador:
                    navegacao.MostrarTela(TelasColheitaFlorestal.TelaOpcoesControlador);
                    break;
            }
        }
    }
}
