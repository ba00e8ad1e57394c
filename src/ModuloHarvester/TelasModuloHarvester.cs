/*
 * Defines three enum members implicitly numbered 0 to 2; default gives the first.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester;

public enum TelasModuloHarvester
{
    TelaApresentacaoNavegacaoModuloHarvester,
    TelaApresentacaoOpcoesControlador,
    TelaApresentacaoConfiguracaoOpcaoModuloHarvester
}
