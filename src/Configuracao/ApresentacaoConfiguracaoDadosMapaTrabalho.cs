using Avalonia.Controls;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;
using OpenFileDialog = Solribex.Presentation.View.OpenFileDialog;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Configuracao;

/// <summary>
/// Mapa tab shared by the four modules: .shp and .dbf paths, typed or picked, and the import.
/// </summary>
public class ApresentacaoConfiguracaoDadosMapaTrabalho<TModelo> : UserControl<TModelo, Void, Void>
    where TModelo : ModeloApresentacaoConfiguracaoDadosMapaTrabalho
{
    private readonly OpenFileDialog openFileDialog;

    protected ApresentacaoConfiguracaoDadosMapaTrabalho(OpenFileDialog openFileDialog)
    {
        this.openFileDialog = openFileDialog;
    }

    protected void LigarBotoesProcurar(VButton procurarShpButton, VButton procurarDbfButton)
    {
        procurarShpButton.Command = new AsyncRelayCommand(ProcurarShpAsync);
        procurarDbfButton.Command = new AsyncRelayCommand(ProcurarDbfAsync);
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
