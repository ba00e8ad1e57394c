/*
 * Skidder map-data tab, built the same way as the Harvester one. The generic base, typed with the
 * Skidder model, owns the behaviour, and the browse buttons are handed to its wiring only after
 * InitializeComponent has created them.
 */
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder.Configuracao;
using OpenFileDialog = Solribex.Presentation.View.OpenFileDialog;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder.Configuracao;

/// <summary>
/// Mapa tab of the Skidder module.
/// </summary>
public partial class ApresentacaoConfiguracaoDadosMapaTrabalhoSkidder
    : ApresentacaoConfiguracaoDadosMapaTrabalho<ModeloApresentacaoConfiguracaoDadosMapaTrabalhoSkidder>
{
    public ApresentacaoConfiguracaoDadosMapaTrabalhoSkidder(OpenFileDialog openFileDialog) : base(openFileDialog)
    {
        InitializeComponent();
        LigarBotoesProcurar(ProcurarShpButton, ProcurarDbfButton);
    }
}
