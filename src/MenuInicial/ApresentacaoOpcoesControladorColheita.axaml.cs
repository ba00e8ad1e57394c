/*
 * Code-behind for an .axaml view typed to ModeloApresentacaoOpcoesControladorColheitaFlorestal,
 * with Void as its other two type arguments.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.MenuInicial;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.MenuInicial;

public partial class ApresentacaoOpcoesControladorColheita : UserControl<ModeloApresentacaoOpcoesControladorColheitaFlorestal, Void, Void>
{
    public ApresentacaoOpcoesControladorColheita()
    {
        // Loads the layout from the paired .axaml markup.
        InitializeComponent();
    }
}
