using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using ControladoresModeloApresentacaoColheitaFlorestalSkidder =
    Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder;


namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder.Configuracao
{
    public partial class ApresentacaoConfiguracaoOperacaoSkidder : Solribex.Apresentacao.Avalonia.Preview.UserControl<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder.Configuracao.ModeloApresentacaoConfiguracaoOperacaoSkidder, Void, Void>
    {
        /// <summary>
        /// The cards use ReflectionBinding, so paths resolve against the DataContext at runtime,
        /// and renaming a view-model property is not caught at compile time.
        /// </summary>
        public ApresentacaoConfiguracaoOperacaoSkidder()
        {
            // Builds the tree from the axaml, so BarraStatus and VoltarButton exist only after
            // this call.
            InitializeComponent();
        }
    }
}
