/*
 * Avalonia code-behind for a view typed to ModeloApresentacaoConfiguracaoHarvester, with Void as
 * its other two type arguments.
 */
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester.Configuracao
{
    public partial class ApresentacaoConfiguracaoHarvester : UserControl<ModeloApresentacaoConfiguracaoHarvester, Void, Void>
    {
        /// <summary>
        /// InitializeComponent loads the matching axaml markup, so its controls exist only after
        /// this call.
        /// </summary>
        public ApresentacaoConfiguracaoHarvester() => InitializeComponent();
    }
}
