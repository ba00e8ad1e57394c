/*
 * Backs a skidder configuration screen whose markup is loaded when it is constructed. After
 * loading, it looks up a status header and two buttons by name in the view's name scope and stores
 * them in fields that code in the assembly can reach.
 */
using Avalonia.Controls;

#pragma warning disable CS8618
namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder.Configuracao;

public partial class ApresentacaoConfiguracaoSkidder : global::Solribex.Apresentacao.Avalonia.Preview.UserControl<global::Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder.Configuracao.ModeloApresentacaoConfiguracaoSkidder, global::System.Object?, global::System.Object?>
{
    /// <summary>
    /// Each of these three fields stays null until InitializeComponent assigns it from the name
    /// lookup.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    internal global::Solribex.Apresentacao.Avalonia.Headers.VHeader BarraStatus;
    [global::System.CodeDom.Compiler.GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    internal global::Solribex.Apresentacao.Avalonia.Buttons.VButton VoltarButton;
    [global::System.CodeDom.Compiler.GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    internal global::Solribex.Apresentacao.Avalonia.Buttons.VButton SaveButton;

    public ApresentacaoConfiguracaoSkidder()
    {
        // Passing true loads the markup first, and the name lookups below depend on it.
        InitializeComponent(true);
    }

    /// <summary>
    /// If FindNameScope returns null, the null-conditional lookups leave all three fields null.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.MemberNotNull("BarraStatus")]
    [global::System.Diagnostics.CodeAnalysis.MemberNotNull("VoltarButton")]
    [global::System.Diagnostics.CodeAnalysis.MemberNotNull("SaveButton")]
    [global::System.CodeDom.Compiler.GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
        var nameScope = this.FindNameScope();
        BarraStatus = nameScope?.Find<global::Solribex.Apresentacao.Avalonia.Headers.VHeader>("BarraStatus")!;
        VoltarButton = nameScope?.Find<global::Solribex.Apresentacao.Avalonia.Buttons.VButton>("VoltarButton")!;
        SaveButton = nameScope?.Find<global::Solribex.Apresentacao.Avalonia.Buttons.VButton>("SaveButton")!;
    }
}
