using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalFeller.Configuracao;

/// <summary>
/// Mapa tab of the Feller module: imports into the Feller model's points.
/// </summary>
public partial class ModeloApresentacaoConfiguracaoDadosMapaTrabalhoFeller : ModeloApresentacaoConfiguracaoDadosMapaTrabalho
{
    public ModeloApresentacaoConfiguracaoDadosMapaTrabalhoFeller(ModeloAplicacaoControladorColheitaFlorestalFellerManual modelo)
        : base(modelo.ImportedPonto)
    {
    }
}
