/*
 * Presentation models for the Forwarder module screens, each built around the same Forwarder
 * manual controller model. Every class hands its shared base what it needs: the model, the device
 * monitor, the first-level navigation, and TelaModuloForwarder as the screen identity. It then
 * re-exposes the model under its concrete Forwarder type, so views can reach it through that type.
 */
using Solribex.Maquina.Cadastro.Dispositivos;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalForwarder
{
    /// <summary>
    /// Gives the model and device monitor to the common navigation base; the property below keeps
    /// the Forwarder-typed reference.
    /// </summary>
    public class ModeloApresentacaoNavegacaoForwarder(
        ModeloAplicacaoControladorColheitaFlorestalForwarderManual modelo,
        MonitorDispositivos monitorDispositivos) : ModeloApresentacaoNavegacao(modelo, monitorDispositivos)
    {
        public ModeloAplicacaoControladorColheitaFlorestalForwarderManual ModeloAplicacaoControladorColheitaFlorestalForwarderManual { get; } = modelo;
    }

    /// <summary>
    /// A tela de opções só alterna as abas; cada aba tem o seu modelo.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoOpcaoForwarder;
}

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalForwarder.Configuracao
{
    public class ModeloApresentacaoConfiguracaoForwarder(
        ModeloAplicacaoControladorColheitaFlorestalForwarderManual modelo,
        NavegacaoColheitaFlorestal navegacao)
        : ModeloApresentacaoConfiguracaoParametros(modelo, navegacao, TelasColheitaFlorestal.TelaModuloForwarder)
    {
        public ModeloAplicacaoControladorColheitaFlorestalForwarderManual ModeloAplicacaoControladorColheitaFlorestalForwarderManual { get; } = modelo;
    }

    /// <summary>
    /// The operation base is given only the navigation and the screen, not the model, so the
    /// property below is the only route from this class to the Forwarder controller.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoOperacaoForwarder(
        ModeloAplicacaoControladorColheitaFlorestalForwarderManual modelo,
        NavegacaoColheitaFlorestal navegacao)
        : ModeloApresentacaoConfiguracaoOperacao(navegacao, TelasColheitaFlorestal.TelaModuloForwarder)
    {
        public ModeloAplicacaoControladorColheitaFlorestalForwarderManual ModeloAplicacaoControladorColheitaFlorestalForwarderManual { get; } = modelo;
    }

    public class ModeloApresentacaoConfiguracaoRelatorioForwarder(ModeloAplicacaoControladorColheitaFlorestalForwarderManual modelo)
        : ModeloApresentacaoConfiguracaoRelatorio(modelo)
    {
        public ModeloAplicacaoControladorColheitaFlorestalForwarderManual ModeloAplicacaoControladorColheitaFlorestalForwarderManual { get; } = modelo;
    }
}
