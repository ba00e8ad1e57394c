using Avalonia.Controls;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder.Configuracao;
using OpenFileDialog = Solribex.Presentation.View.OpenFileDialog;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder.Configuracao;

/// <summary>
/// Mapa tab of the Skidder module: .shp and .dbf paths, typed or picked, and the import.
/// </summary>
public partial class ApresentacaoConfiguracaoDadosMapaTrabalhoSkidder : UserControl<ModeloApresentacaoConfiguracaoDadosMapaTrabalhoSkidder, Void, Void>
{
    private readonly OpenFileDialog openFileDialog;

    public ApresentacaoConfiguracaoDadosMapaTrabalhoSkidder(OpenFileDialog openFileDialog)
    {
        this.openFileDialog = openFileDialog;
        InitializeComponent();
        ProcurarShpButton.Command = new AsyncRelayCommand(ProcurarShpAsync);
        ProcurarDbfButton.Command = new AsyncRelayCommand(ProcurarDbfAsync);
    }

    private async Task ProcurarShpAsync()
    {
        // A cancelled picker returns null and leaves the typed path as it was.
        var caminho = await openFileDialog.ShowAsync(TopLevel.GetTopLevel(this), "Arquivo .shp", "*.shp");
        if (caminho != null) ModeloApresentacao.ShpString = caminho;
    }

    private async Task ProcurarDbfAsync()
    {
        var caminho = await openFileDialog.ShowAsync(TopLevel.GetTopLevel(this), "Arquivo .dbf", "*.dbf");
        if (caminho != null) ModeloApresentacao.DbfString = caminho;
    }
}
