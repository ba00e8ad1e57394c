using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalFeller.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller.Configuracao
{
    public partial class ApresentacaoConfiguracaoOperacaoFeller : UserControl<ModeloApresentacaoConfiguracaoOperacaoFeller, Void, Void>
    {
        /// <summary>
        /// The cards use ReflectionBinding, so paths resolve against the DataContext at runtime.
        /// </summary>
        public ApresentacaoConfiguracaoOperacaoFeller()
        {
            InitializeComponent();
        }
    }
}
