/*
 * Code-behind for an Avalonia view typed to ModeloApresentacaoConfiguracaoOperacaoSkidder through
 * the generic UserControl base; it only builds the layout from its markup.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder.Configuracao;


namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder.Configuracao
{
    public partial class ApresentacaoConfiguracaoOperacaoSkidder : UserControl<ModeloApresentacaoConfiguracaoOperacaoSkidder, Void, Void>
    {
        public ApresentacaoConfiguracaoOperacaoSkidder()
        {
            // Loads the paired markup and assigns named controls, so it must run before any of
            // those controls are used.
            InitializeComponent();
        }
    }
}
