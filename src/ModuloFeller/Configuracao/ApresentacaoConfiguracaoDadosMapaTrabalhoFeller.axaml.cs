/*
 * Binds the generic map tab view to the Feller map presentation model, handing the injected file
 * dialog to the base that handles the browse actions.
 */
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalFeller.Configuracao;
using OpenFileDialog = Solribex.Presentation.View.OpenFileDialog;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller.Configuracao;

/// <summary>
/// Mapa tab of the Feller module.
/// </summary>
public partial class ApresentacaoConfiguracaoDadosMapaTrabalhoFeller
    : ApresentacaoConfiguracaoDadosMapaTrabalho<ModeloApresentacaoConfiguracaoDadosMapaTrabalhoFeller>
{
    public ApresentacaoConfiguracaoDadosMapaTrabalhoFeller(OpenFileDialog openFileDialog) : base(openFileDialog)
    {
        InitializeComponent();
        // Must come after InitializeComponent, because the two browse buttons are created by the
        // XAML load.
        LigarBotoesProcurar(ProcurarShpButton, ProcurarDbfButton);
    }
}
