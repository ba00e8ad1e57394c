using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester.Configuracao
{
    public partial class ApresentacaoConfiguracaoOperacaoHarvester : UserControl<ModeloApresentacaoConfiguracaoOperacaoHarvester, Void, Void>
    {
        /// <summary>
        /// The cards use ReflectionBinding, so paths resolve against the DataContext at runtime.
        /// </summary>
        public ApresentacaoConfiguracaoOperacaoHarvester()
        {
            InitializeComponent();
        }
    }
}
