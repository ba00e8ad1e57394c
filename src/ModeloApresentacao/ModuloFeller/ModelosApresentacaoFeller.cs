/*
 * Presentation models for the Feller module screens, all built around one Feller manual controller
 * model. Each class passes what its shared base needs to that base: the model, the device monitor,
 * the first-level navigation, and TelaModuloFeller as the screen identity. It then re-exposes the
 * model under its concrete Feller type, so views can reach it through that type.
 */
using Solribex.Maquina.Cadastro.Dispositivos;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalFeller
{
    /// <summary>
    /// Passes the model and device monitor to the shared navigation base; the property below keeps
    /// the Feller-typed reference.
    /// </summary>
    public class ModeloApresentacaoNavegacaoFeller(
        ModeloAplicacaoControladorColheitaFlorestalFellerManual modelo,
        MonitorDispositivos monitorDispositivos) : ModeloApresentacaoNavegacao(modelo, monitorDispositivos)
    {
        public ModeloAplicacaoControladorColheitaFlorestalFellerManual ModeloAplicacaoControladorColheitaFlorestalFellerManual { get; } = modelo;
    }

    /// <summary>
    /// A tela de opções só alterna as abas; cada aba tem o seu modelo.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoOpcaoFeller;
}

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalFeller.Configuracao
{
    public class ModeloApresentacaoConfiguracaoFeller(
        ModeloAplicacaoControladorColheitaFlorestalFellerManual modelo,
        NavegacaoColheitaFlorestal navegacao)
        : ModeloApresentacaoConfiguracaoParametros(modelo, navegacao, TelasColheitaFlorestal.TelaModuloFeller)
    {
        public ModeloAplicacaoControladorColheitaFlorestalFellerManual ModeloAplicacaoControladorColheitaFlorestalFellerManual { get; } = modelo;
    }

    /// <summary>
    /// The operation base receives only the navigation and the screen, not the model, so the
    /// property below is the only route from this class to the Feller controller.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoOperacaoFeller(
        ModeloAplicacaoControladorColheitaFlorestalFellerManual modelo,
        NavegacaoColheitaFlorestal navegacao)
        : ModeloApresentacaoConfiguracaoOperacao(navegacao, TelasColheitaFlorestal.TelaModuloFeller)
    {
        public ModeloAplicacaoControladorColheitaFlorestalFellerManual ModeloAplicacaoControladorColheitaFlorestalFellerManual { get; } = modelo;
    }

    public class ModeloApresentacaoConfiguracaoRelatorioFeller(ModeloAplicacaoControladorColheitaFlorestalFellerManual modelo)
        : ModeloApresentacaoConfiguracaoRelatorio(modelo)
    {
        public ModeloAplicacaoControladorColheitaFlorestalFellerManual ModeloAplicacaoControladorColheitaFlorestalFellerManual { get; } = modelo;
    }
}
