using Avalonia.Controls;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester.Configuracao;
using OpenFileDialog = Solribex.Presentation.View.OpenFileDialog;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester.Configuracao;

/// <summary>
/// Mapa tab of the Harvester module: .shp and .dbf paths, typed or picked, and the import.
/// </summary>
public partial class ApresentacaoConfiguracaoDadosMapaTrabalhoHarvester : UserControl<ModeloApresentacaoConfiguracaoDadosMapaTrabalhoHarvester, Void, Void>
{
    private readonly OpenFileDialog openFileDialog;

    public ApresentacaoConfiguracaoDadosMapaTrabalhoHarvester(OpenFileDialog openFileDialog)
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
