/*
 * Code-behind for an Avalonia view whose generic base ties it to the forwarder operation
 * configuration presentation model; its constructor only builds the layout declared in markup.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder.Configuracao;

using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;

using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalForwarder.Configuracao;

public partial class ApresentacaoConfiguracaoOperacaoForwarder : UserControl<ModeloApresentacaoConfiguracaoOperacaoForwarder, Void, Void>
{
    public ApresentacaoConfiguracaoOperacaoForwarder()
    {
        // Loads the paired .axaml markup, without which the control shows no child elements.
        InitializeComponent();
    }
}
