/*
 * Avalonia code-behind for a control whose generic UserControl base takes
 * ModeloApresentacaoConfiguracaoRelatorioForwarder; its constructor only builds the layout.
 */
using Avalonia.Automation;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalForwarder.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo;

public partial class ApresentacaoConfiguracaoRelatorioForwarder : UserControl<ModeloApresentacaoConfiguracaoRelatorioForwarder>
{
    public ApresentacaoConfiguracaoRelatorioForwarder()
    {
        // Loads the matching .axaml markup; without this call the control shows no content.
        InitializeComponent();
    }
}
