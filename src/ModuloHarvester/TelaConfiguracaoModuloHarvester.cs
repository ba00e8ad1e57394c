/*
 * Defines four enum members implicitly numbered 0 to 3, so reordering them changes their integer
 * values.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester;

public enum TelaConfiguracaoModuloHarvester
{
    TelaApresentacaoConfiguracaoDadosMapaTrabalhoHarvester,
    TelaApresentacaoConfiguracaoHarvester,
    TelaApresentacaoRelatorioHarvester,
    TelaApresentacaoConfiguracaoOperacaoHarvester
}
