using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.MenuInicial;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.MenuInicial;

/// <summary>
/// Start screen: title and the button that opens the installation selection.
/// </summary>
public partial class ApresentacaoTelaInicialColheitaFlorestal : UserControl<ModeloApresentacaoTelaInicialColheitaFlorestal, Void, Void>
{
    public ApresentacaoTelaInicialColheitaFlorestal()
    {
        InitializeComponent();
    }
}
