using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalFeller.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller.Configuracao
{
    public partial class ApresentacaoConfiguracaoFeller : UserControl<ModeloApresentacaoConfiguracaoFeller, Void, Void>
    {
        /// <summary>
        /// Loads the paired XAML; its ReflectionBindings resolve at runtime.
        /// </summary>
        public ApresentacaoConfiguracaoFeller() => InitializeComponent();
    }
}
