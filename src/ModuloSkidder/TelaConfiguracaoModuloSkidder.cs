/*
 * Defines four enum members implicitly numbered 0 to 3; default yields the first member.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder;

public enum TelaConfiguracaoModuloSkidder
{
    TelaApresentacaoConfiguracaoDadosMapaTrabalhoSkidder,
    TelaApresentacaoConfiguracaoSkidder,
    TelaApresentacaoRelatorioSkidder,
    TelaApresentacaoConfiguracaoOperacaoSkidder
}
