using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Configuracao;

/// <summary>
/// Work data selection: the work's name, confirmed or refused with a message.
/// </summary>
public partial class ApresentacaoTelaSelecaoDadosTrabalhoColheitaFlorestal : UserControl<ModeloApresentacaoTelaSelecaoDadosTrabalhoColheitaFlorestal, Void, Void>
{
    public ApresentacaoTelaSelecaoDadosTrabalhoColheitaFlorestal()
    {
        InitializeComponent();
    }
}
