using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester.Configuracao;

/// <summary>
/// Mapa tab of the Harvester module: imports into the Harvester model's points.
/// </summary>
public partial class ModeloApresentacaoConfiguracaoDadosMapaTrabalhoHarvester : ModeloApresentacaoConfiguracaoDadosMapaTrabalho
{
    public ModeloApresentacaoConfiguracaoDadosMapaTrabalhoHarvester(ModeloAplicacaoControladorColheitaFlorestalHarvesterManual modelo)
        : base(modelo.ImportedPonto)
    {
    }
}
