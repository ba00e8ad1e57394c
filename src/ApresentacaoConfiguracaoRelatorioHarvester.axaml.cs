using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo;

public class ApresentacaoConfiguracaoRelatorioHarvester
    : UserControl<ModeloApresentacaoConfiguracaoRelatorioHarvester, Void, Void>
{
    public ApresentacaoConfiguracaoRelatorioHarvester() : base()
    {
        InitializeComponent();
    }

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        var nameScope = this.FindNameScope();

        ListaAlarmes = nameScope?.Find<ListBox>("ListaAlarmes");
    }

    // Controls.
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    internal ListBox? ListaAlarmes;
}
