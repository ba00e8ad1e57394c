using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder.Configuracao;

/// <summary>
/// Mapa tab of the Skidder module: imports into the Skidder model's points.
/// </summary>
public partial class ModeloApresentacaoConfiguracaoDadosMapaTrabalhoSkidder : ModeloApresentacaoConfiguracaoDadosMapaTrabalho
{
    public ModeloApresentacaoConfiguracaoDadosMapaTrabalhoSkidder(ModeloAplicacaoControladorColheitaFlorestalSkidderManual modelo)
        : base(modelo.ImportedPonto)
    {
    }
}
