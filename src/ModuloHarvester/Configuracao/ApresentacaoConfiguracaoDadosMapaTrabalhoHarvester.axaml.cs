/*
 * Harvester map-data tab. The generic base, typed with the Harvester model, takes the file dialog
 * and holds the behaviour. This constructor builds the XAML and only then, once the named buttons
 * exist, hands the shapefile and dbf browse buttons to the base wiring.
 */
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester.Configuracao;
using OpenFileDialog = Solribex.Presentation.View.OpenFileDialog;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester.Configuracao;

/// <summary>
/// Mapa tab of the Harvester module.
/// </summary>
public partial class ApresentacaoConfiguracaoDadosMapaTrabalhoHarvester
    : ApresentacaoConfiguracaoDadosMapaTrabalho<ModeloApresentacaoConfiguracaoDadosMapaTrabalhoHarvester>
{
    public ApresentacaoConfiguracaoDadosMapaTrabalhoHarvester(OpenFileDialog openFileDialog) : base(openFileDialog)
    {
        InitializeComponent();
        LigarBotoesProcurar(ProcurarShpButton, ProcurarDbfButton);
    }
}
