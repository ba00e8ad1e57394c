using Avalonia.Controls;

using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalFeller.Configuracao;
using Solribex.Apresentacao.Avalonia.Preview;



namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller.Configuracao
{
    public partial class ApresentacaoConfiguracaoRelatorioFeller
        : UserControl<ModeloApresentacaoConfiguracaoRelatorioFeller, Void, Void>
    {
        /// <summary>
        /// Code-behind for the feller summary report; bindings resolve against
        /// ModeloApresentacaoConfiguracaoRelatorioFeller as data context.
        /// </summary>
        public ApresentacaoConfiguracaoRelatorioFeller()
        {
            // Loads the XAML layout, so named elements and bindings exist only after this call.
            InitializeComponent();
        }
    }
}
