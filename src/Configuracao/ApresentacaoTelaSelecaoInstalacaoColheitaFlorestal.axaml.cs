using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Configuracao;

/// <summary>
/// Installation selection: one button per controller of the device monitor.
/// </summary>
public partial class ApresentacaoTelaSelecaoInstalacaoColheitaFlorestal : UserControl<ModeloApresentacaoTelaSelecaoInstalacaoColheitaFlorestal, Void, Void>
{
    public ApresentacaoTelaSelecaoInstalacaoColheitaFlorestal()
    {
        InitializeComponent();
    }
}
