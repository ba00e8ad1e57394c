/*
 * Defines four enum members implicitly numbered 0 to 3, so reordering them changes their integer
 * values.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder;

public enum TelaConfiguracaoModuloForwarder
{
    TelaApresentacaoConfiguracaoDadosMapaTrabalhoForwarder,
    TelaApresentacaoConfiguracaoForwarder,
    TelaApresentacaoRelatorioForwarder,
    TelaApresentacaoConfiguracaoOperacaoForwarder
}
