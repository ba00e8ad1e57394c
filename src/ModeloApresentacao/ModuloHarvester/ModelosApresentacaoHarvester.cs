/*
 * Presentation models for the Harvester module screens, each built around the same Harvester
 * manual controller model. Every class passes its shared base what it needs: the model, the device
 * monitor, the first-level navigation, and TelaModuloHarvester as the screen identity. It then
 * re-exposes the model under its concrete Harvester type, so views can reach it through that type.
 */
using Solribex.Maquina.Cadastro.Dispositivos;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester
{
    /// <summary>
    /// Hands the model and device monitor to the common navigation base; the property below keeps
    /// the Harvester-typed reference.
    /// </summary>
    public class ModeloApresentacaoNavegacaoHarvester(
        ModeloAplicacaoControladorColheitaFlorestalHarvesterManual modelo,
        MonitorDispositivos monitorDispositivos) : ModeloApresentacaoNavegacao(modelo, monitorDispositivos)
    {
        public ModeloAplicacaoControladorColheitaFlorestalHarvesterManual ModeloAplicacaoControladorColheitaFlorestalHarvesterManual { get; } = modelo;
    }

    /// <summary>
    /// A tela de opções só alterna as abas; cada aba tem o seu modelo.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoOpcaoHarvester;
}

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester.Configuracao
{
    public class ModeloApresentacaoConfiguracaoHarvester(
        ModeloAplicacaoControladorColheitaFlorestalHarvesterManual modelo,
        NavegacaoColheitaFlorestal navegacao)
        : ModeloApresentacaoConfiguracaoParametros(modelo, navegacao, TelasColheitaFlorestal.TelaModuloHarvester)
    {
        public ModeloAplicacaoControladorColheitaFlorestalHarvesterManual ModeloAplicacaoControladorColheitaFlorestalHarvesterManual { get; } = modelo;
    }

    /// <summary>
    /// The operation base gets only the navigation and the screen, not the model, so the property
    /// below is the only route from this class to the Harvester controller.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoOperacaoHarvester(
        ModeloAplicacaoControladorColheitaFlorestalHarvesterManual modelo,
        NavegacaoColheitaFlorestal navegacao)
        : ModeloApresentacaoConfiguracaoOperacao(navegacao, TelasColheitaFlorestal.TelaModuloHarvester)
    {
        public ModeloAplicacaoControladorColheitaFlorestalHarvesterManual ModeloAplicacaoControladorColheitaFlorestalHarvesterManual { get; } = modelo;
    }

    public class ModeloApresentacaoConfiguracaoRelatorioHarvester(ModeloAplicacaoControladorColheitaFlorestalHarvesterManual modelo)
        : ModeloApresentacaoConfiguracaoRelatorio(modelo)
    {
        public ModeloAplicacaoControladorColheitaFlorestalHarvesterManual ModeloAplicacaoControladorColheitaFlorestalHarvesterManual { get; } = modelo;
    }
}
