using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalForwarder.Configuracao;

/// <summary>
/// Mapa tab of the Forwarder module: imports into the Forwarder model's points.
/// </summary>
public partial class ModeloApresentacaoConfiguracaoDadosMapaTrabalhoForwarder : ModeloApresentacaoConfiguracaoDadosMapaTrabalho
{
    public ModeloApresentacaoConfiguracaoDadosMapaTrabalhoForwarder(ModeloAplicacaoControladorColheitaFlorestalForwarderManual modelo)
        : base(modelo.ImportedPonto)
    {
    }
}
