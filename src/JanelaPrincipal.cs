/*
 * Hosts every screen in one window. The shared navigation object raises ShowScreenAction with a
 * screen value, and the window resolves the view type mapped to that value from the container and
 * makes it the window's content. Screens change only through MostrarTela calls on that navigation
 * object, and the window keeps no screen state of its own.
 */
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.MenuInicial;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo;

/// <summary>
/// The one window of the app: shows the screen the shared navigation asks for, resolved from the container.
/// </summary>
public class JanelaPrincipal : Window
{
    /// <summary>
    /// Each screen value needs an entry here, because the indexer throws KeyNotFoundException for a
    /// missing one. The mapped view type must also be resolvable, or GetRequiredService throws.
    /// </summary>
    private static readonly Dictionary<TelasColheitaFlorestal, Type> Telas = new()
    {
        [TelasColheitaFlorestal.TelaInicial] = typeof(ApresentacaoTelaInicialColheitaFlorestal),
        [TelasColheitaFlorestal.TelaSelecaoInstalacao] = typeof(ApresentacaoTelaSelecaoInstalacaoColheitaFlorestal),
        [TelasColheitaFlorestal.TelaSelecaoDadosTrabalho] = typeof(ApresentacaoTelaSelecaoDadosTrabalhoColheitaFlorestal),
        [TelasColheitaFlorestal.TelaOpcoesControlador] = typeof(ApresentacaoOpcoesControladorColheita),
        [TelasColheitaFlorestal.TelaModuloHarvester] = typeof(ApresentacaoColheitaFlorestalHarvester),
        [TelasColheitaFlorestal.TelaModuloForwarder] = typeof(ApresentacaoColheitaFlorestalForwarder),
        [TelasColheitaFlorestal.TelaModuloFeller] = typeof(ApresentacaoColheitaFlorestalFeller),
        [TelasColheitaFlorestal.TelaModuloSkidder] = typeof(ApresentacaoColheitaFlorestalSkidder)
    };

    public JanelaPrincipal(IServiceProvider container)
    {
        Title = "Colheita Florestal";
        Width = 1280;
        Height = 800;

        var navegacao = container.GetRequiredService<NavegacaoColheitaFlorestal>();
        // The handler is attached before the first MostrarTela call, so the start screen is
        // already shown when the window opens.
        navegacao.ShowScreenAction += tela => Content = container.GetRequiredService(Telas[tela]);
        navegacao.MostrarTela(TelasColheitaFlorestal.TelaInicial);
    }
}
