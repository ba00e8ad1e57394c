/*
 * Avalonia user control code-behind typed to the skidder report configuration view model, with
 * Void for both other type arguments.
 */
using Avalonia.Controls;

using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder.Configuracao;
using Solribex.Apresentacao.Avalonia.Preview;



namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder.Configuracao
{
    public partial class ApresentacaoConfiguracaoRelatorioSkidder
        : UserControl<ModeloApresentacaoConfiguracaoRelatorioSkidder, Void, Void>
    {
        public ApresentacaoConfiguracaoRelatorioSkidder()
        {
            // Loads the control's XAML-defined content, so it must run in the constructor.
            InitializeComponent();
        }
    }
}
