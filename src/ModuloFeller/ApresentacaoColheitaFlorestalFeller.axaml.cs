/*
 * Hosts the Feller module screens in one content area, TelaModulo, swapping between the navigation
 * and options presenters when they raise ShowScreenAction. Both presenters feed one local handler.
 * A request for the controller options is not shown here; it is forwarded to the shared
 * first-level navigation, and the current content stays in place.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller;

/// <summary>
/// Raiz do módulo Feller: mostra a navegação primeiro e segue os pedidos de tela da navegação e das opções.
/// </summary>
public partial class ApresentacaoColheitaFlorestalFeller : UserControl
{
    public ApresentacaoColheitaFlorestalFeller(
        ApresentacaoNavegacaoModuloFeller apresentacaoNavegacaoModuloFeller,
        ApresentacaoConfiguracaoOpcaoFeller apresentacaoConfiguracaoOpcaoFeller,
        NavegacaoColheitaFlorestal navegacao)
    {
        InitializeComponent();

        apresentacaoNavegacaoModuloFeller.ShowScreenAction += MostrarTela;
        apresentacaoConfiguracaoOpcaoFeller.ShowScreenAction += MostrarTela;
        // Starts on the navigation screen; without this call TelaModulo keeps whatever content the
        // XAML gave it.
        MostrarTela(TelasModuloFeller.TelaApresentacaoNavegacaoModuloFeller);

        // The local function captures the constructor's presenters and navigation, so the class
        // needs no fields for them.
        void MostrarTela(TelasModuloFeller tela)
        {
            switch (tela)
            {
                case TelasModuloFeller.TelaApresentacaoNavegacaoModuloFeller:
                    TelaModulo.Content = apresentacaoNavegacaoModuloFeller;
                    break;
                case TelasModuloFeller.TelaApresentacaoConfiguracaoOpcaoModuloFeller:
                    TelaModulo.Content = apresentacaoConfiguracaoOpcaoFeller;
                    break;
                // Leaves TelaModulo unchanged; showing the controller options is up to whoever
                // listens to the shared navigation.
                case TelasModuloFeller.TelaApresentacaoOpcoesControlador:
                    navegacao.MostrarTela(TelasColheitaFlorestal.TelaOpcoesControlador);
                    break;
            }
        }
    }
}
