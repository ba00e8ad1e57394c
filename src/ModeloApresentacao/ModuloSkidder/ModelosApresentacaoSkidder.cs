/*
 * Presentation models for the Skidder module screens, each built around the same Skidder manual
 * controller model. Every class passes its shared base what it needs: the model, the device
 * monitor, the first-level navigation, and TelaModuloSkidder as the screen identity. It then
 * re-exposes the model under its concrete Skidder type, so views can reach it through that type.
 */
using Solribex.Maquina.Cadastro.Dispositivos;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder
{
    /// <summary>
    /// Passes the model and device monitor to the shared navigation base; the property below keeps
    /// the Skidder-typed reference.
    /// </summary>
    public class ModeloApresentacaoNavegacaoSkidder(
        ModeloAplicacaoControladorColheitaFlorestalSkidderManual modelo,
        MonitorDispositivos monitorDispositivos) : ModeloApresentacaoNavegacao(modelo, monitorDispositivos)
    {
        public ModeloAplicacaoControladorColheitaFlorestalSkidderManual ModeloAplicacaoControladorColheitaFlorestalSkidderManual { get; } = modelo;
    }

    /// <summary>
    /// A tela de opções só alterna as abas; cada aba tem o seu modelo.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoOpcaoSkidder;
}

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder.Configuracao
{
    public class ModeloApresentacaoConfiguracaoSkidder(
        ModeloAplicacaoControladorColheitaFlorestalSkidderManual modelo,
        NavegacaoColheitaFlorestal navegacao)
        : ModeloApresentacaoConfiguracaoParametros(modelo, navegacao, TelasColheitaFlorestal.TelaModuloSkidder)
    {
        public ModeloAplicacaoControladorColheitaFlorestalSkidderManual ModeloAplicacaoControladorColheitaFlorestalSkidderManual { get; } = modelo;
    }

    /// <summary>
    /// The operation base receives only the navigation and the screen, not the model, so the
    /// property below is the only route from this class to the Skidder controller.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoOperacaoSkidder(
        ModeloAplicacaoControladorColheitaFlorestalSkidderManual modelo,
        NavegacaoColheitaFlorestal navegacao)
        : ModeloApresentacaoConfiguracaoOperacao(navegacao, TelasColheitaFlorestal.TelaModuloSkidder)
    {
        public ModeloAplicacaoControladorColheitaFlorestalSkidderManual ModeloAplicacaoControladorColheitaFlorestalSkidderManual { get; } = modelo;
    }

    public class ModeloApresentacaoConfiguracaoRelatorioSkidder(ModeloAplicacaoControladorColheitaFlorestalSkidderManual modelo)
        : ModeloApresentacaoConfiguracaoRelatorio(modelo)
    {
        public ModeloAplicacaoControladorColheitaFlorestalSkidderManual ModeloAplicacaoControladorColheitaFlorestalSkidderManual { get; } = modelo;
    }
}
