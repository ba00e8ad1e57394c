/*
 * Ties the generic map tab view to the Forwarder map presentation model, passing the injected file
 * dialog to the base, which handles the browse actions.
 */
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalForwarder.Configuracao;
using OpenFileDialog = Solribex.Presentation.View.OpenFileDialog;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder.Configuracao;

/// <summary>
/// Mapa tab of the Forwarder module.
/// </summary>
public partial class ApresentacaoConfiguracaoDadosMapaTrabalhoForwarder
    : ApresentacaoConfiguracaoDadosMapaTrabalho<ModeloApresentacaoConfiguracaoDadosMapaTrabalhoForwarder>
{
    public ApresentacaoConfiguracaoDadosMapaTrabalhoForwarder(OpenFileDialog openFileDialog) : base(openFileDialog)
    {
        InitializeComponent();
        // Has to follow InitializeComponent, since the two browse buttons exist only after the
        // XAML is loaded.
        LigarBotoesProcurar(ProcurarShpButton, ProcurarDbfButton);
    }
}
