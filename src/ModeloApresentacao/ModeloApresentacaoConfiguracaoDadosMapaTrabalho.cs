using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;

/// <summary>
/// Mapa tab shared by the four modules: reads a shapefile (.shp with its .dbf) into the module's
/// imported points, which its navigation map draws.
/// </summary>
public partial class ModeloApresentacaoConfiguracaoDadosMapaTrabalho : ObservableObject
{
    private readonly ObservableCollection<InformacaoShapePonto> importedPonto;
    private string shpString = string.Empty;
    private string dbfString = string.Empty;
    private string mensagem = string.Empty;

    public ModeloApresentacaoConfiguracaoDadosMapaTrabalho(ObservableCollection<InformacaoShapePonto> importedPonto)
    {
        this.importedPonto = importedPonto;
        ComandoImportar = new RelayCommand(Importar);
    }

    public string ShpString
    {
        get => shpString;
        set => SetProperty(ref shpString, value ?? string.Empty);
    }

    public string DbfString
    {
        get => dbfString;
        set => SetProperty(ref dbfString, value ?? string.Empty);
    }

    public string Mensagem
    {
        get => mensagem;
        private set => SetProperty(ref mensagem, value);
    }

    public IRelayCommand ComandoImportar { get; }

    public void Importar()
    {
        if (string.IsNullOrWhiteSpace(ShpString))
        {
            Mensagem = "Informe o arquivo .shp.";
            return;
        }

        if (string.IsNullOrWhiteSpace(DbfString))
        {
            Mensagem = "Informe o arquivo .dbf.";
            return;
        }

        try
        {
            var pontos = LeitorShapefile.LerPontos(ShpString.Trim(), DbfString.Trim());

            // The same collection instance is refilled (not replaced) so the map bound to it redraws.
            importedPonto.Clear();
            foreach (var ponto in pontos)
            {
                importedPonto.Add(ponto);
            }

            Mensagem = $"{pontos.Count} pontos importados.";
        }
        catch (Exception ex)
        {
            // A bad or missing file leaves the previous points untouched and reports why.
            Mensagem = $"Não foi possível ler o arquivo: {ex.Message}";
        }
    }
}
