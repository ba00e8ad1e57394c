/*
 * Exercises the options tabs that a module opens from the gear of its navigation screen:
 * configuration (shown first), the report at index 2 and the map import at index 3. AbrirOpcoes
 * shows the module, opens the expander, clicks the gear and returns the tab control. Campo finds a
 * text box by the label of its field. Tests type into fields, click captions, and read the
 * application model that the container shares with the screens.
 */
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;
using Solribex.Mathematics.Model.Dimensions;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Tests;

/// <summary>The four tabs of a module's options screen, reached by the gear of its navigation screen.</summary>
public class OpcoesTests
{
    private static SolribexTabControl AbrirOpcoes(Aplicativo app, TelasColheitaFlorestal modulo)
    {
        app.Resolver<NavegacaoColheitaFlorestal>().MostrarTela(modulo);
        app.Atualizar();
        // The expander is opened through its property so that the gear inside it gets bounds
        // before the click.
        app.Janela.GetVisualDescendants().OfType<Control>().Single(e => e.Name == "ExpanderSupEsquerdo")
            .SetValue(Solribex.Apresentacao.Avalonia.Buttons.ButtonContentExpander.IsExpandedProperty, true);
        app.Atualizar();
        app.Clicar(app.Janela.GetVisualDescendants().OfType<Button>().Single(b => b.Name == "BotaoConfiguracao"));
        return app.Tela<SolribexTabControl>();
    }

    /// <summary>
    /// Each label must be unique on the screen and its field must hold exactly one text box, or
    /// Single throws.
    /// </summary>
    private static TextBox Campo(Aplicativo app, string descricao) =>
        app.Janela.GetVisualDescendants().OfType<VTextBoxWithLabel>().Single(c => c.VDescriptionText == descricao)
            .GetVisualDescendants().OfType<TextBox>().Single();

    [AvaloniaFact]
    public void Configuracao_edits_are_used_once_saved_and_dropped_by_voltar()
    {
        var app = new Aplicativo();
        var modelo = app.Resolver<ModeloAplicacaoControladorColheitaFlorestalHarvesterManual>();
        AbrirOpcoes(app, TelasColheitaFlorestal.TelaModuloHarvester);

        // Typed text reaches the editable copy at once, while the parameters in use keep 5 until
        // Salvar copies the edits over.
        Campo(app, "Velocidade Mínima").Text = "7";
        Assert.Equal(new Percent(7), modelo.ParametrosEditavel.VelocidadeMinima);
        Assert.Equal(new Percent(5), modelo.Parametros.VelocidadeMinima);

        app.Clicar("Salvar");
        // Turning the controller on and signalling the electronics puts it at work, where one tick
        // sets the speed to the saved minimum of 7.
        modelo.ComandoAlterarStatus.Execute(null);
        modelo.SimularEletronica(true);
        modelo.Tick();
        Assert.Equal(7, modelo.Controlador.StatusControlador.Velocidade.Value);

        Campo(app, "Velocidade Mínima").Text = "9";
        // Text that is not a number leaves the width at 4, because the converter writes nothing
        // back.
        Campo(app, "Largura da Aplicação").Text = "não é número";
        Assert.Equal(new Percent(4), modelo.ParametrosEditavel.LarguraDeAplicacao);
        // Voltar drops unsaved edits, so the minimum returns to the saved 7 rather than the typed
        // 9.
        app.Clicar("Voltar");
        Assert.Equal(new Percent(7), modelo.ParametrosEditavel.VelocidadeMinima);
        Assert.Equal(new Percent(4), modelo.ParametrosEditavel.LarguraDeAplicacao);
        app.Tela<ApresentacaoNavegacaoModuloHarvester>();
    }

    [AvaloniaFact]
    public void Relatorio_shows_the_share_of_each_time_the_alarms_and_the_work()
    {
        var app = new Aplicativo();
        var modelo = app.Resolver<ModeloAplicacaoControladorColheitaFlorestalForwarderManual>();
        // The test runs one tick before the status change, one after it, and two after the
        // signals, so TempoTotal is four seconds. Each share is time × 100 / total, e.g. one
        // stopped second gives 25, compared to three decimals.
        modelo.Tick();
        modelo.ComandoAlterarStatus.Execute(null);
        modelo.Tick();
        modelo.SimularEletronica(true);
        modelo.SimularEletronica(true);
        modelo.Tick();
        modelo.Tick();
        var abas = AbrirOpcoes(app, TelasColheitaFlorestal.TelaModuloForwarder);

        abas.SelectedIndex = 2;
        app.Atualizar();
        var relatorio = app.Tela<ApresentacaoConfiguracaoRelatorioForwarder>().ModeloApresentacao;
        var total = modelo.TempoTotal.Value;
        Assert.Equal(modelo.Indicadores.TempoTrabalhado.Value * 100 / total, relatorio.PocentagemTrabalhado.Value, 3);
        Assert.Equal(modelo.Indicadores.TempoTranslado.Value * 100 / total, relatorio.PocentagemTranslado.Value, 3);
        Assert.Equal(modelo.Indicadores.TempoParado.Value * 100 / total, relatorio.PocentagemParado.Value, 3);
        // The two signals with no tick between them are expected to raise exactly one alarm, of
        // the 'mínimo' kind.
        var alarme = Assert.Single(relatorio.ListaBibliotecaAlarmes);
        Assert.Contains("mínimo", alarme.TipoAlarme);
    }

    [AvaloniaFact]
    public void Relatorio_shows_zero_shares_before_any_time()
    {
        var app = new Aplicativo();
        var abas = AbrirOpcoes(app, TelasColheitaFlorestal.TelaModuloForwarder);
        abas.SelectedIndex = 2;
        app.Atualizar();
        var relatorio = app.Tela<ApresentacaoConfiguracaoRelatorioForwarder>().ModeloApresentacao;
        // With no time counted the total is zero, and the share must still show as zero.
        Assert.Equal(Percent.Zero, relatorio.PocentagemParado);
    }

    [AvaloniaFact]
    public void Mapa_imports_the_points_that_the_navigation_map_draws_and_explains_a_missing_file()
    {
        // A fresh temporary folder keeps the shapefile apart from other runs and is deleted with
        // its contents at the end.
        var pasta = Directory.CreateTempSubdirectory();
        var shp = Path.Combine(pasta.FullName, "pontos.shp");
        var app = new Aplicativo();
        var abas = AbrirOpcoes(app, TelasColheitaFlorestal.TelaModuloForwarder);
        abas.SelectedIndex = 3;
        app.Atualizar();

        Campo(app, "Arquivo .shp").Text = shp;
        Campo(app, "Arquivo .dbf").Text = Path.ChangeExtension(shp, ".dbf");
        // The file does not exist yet, so the first import must fail with a read message.
        app.Clicar("Importar");
        var mensagem = app.Tela<ApresentacaoConfiguracaoDadosMapaTrabalhoForwarder>().ModeloApresentacao.Mensagem;
        Assert.StartsWith("Não foi possível ler o arquivo", mensagem);

        EscreverPontos(shp, new Coordinate(10, 20), new Coordinate(30, 40), new Coordinate(50, 60));
        app.Clicar("Importar");
        Assert.Equal("3 pontos importados.", app.Tela<ApresentacaoConfiguracaoDadosMapaTrabalhoForwarder>().ModeloApresentacao.Mensagem);

        app.Clicar("Voltar");
        var mapa = app.Tela<MapaShapeMaquinaUISkia>();
        // The navigation map must hold the imported points in order, so the second point read back
        // is (30, 40).
        Assert.Equal([30.0, 40.0], mapa.ColecaoDeInformacaoShapePonto!.Skip(1).Take(1).SelectMany(p => new[] { p.X, p.Y }));
        pasta.Delete(true);
    }

    [AvaloniaFact]
    public void Mapa_asks_for_the_paths_it_misses()
    {
        var app = new Aplicativo();
        var abas = AbrirOpcoes(app, TelasColheitaFlorestal.TelaModuloForwarder);
        abas.SelectedIndex = 3;
        app.Atualizar();
        var mapa = app.Tela<ApresentacaoConfiguracaoDadosMapaTrabalhoForwarder>().ModeloApresentacao;

        // The paths are checked in order, first the .shp and then the .dbf, each with its own
        // message.
        app.Clicar("Importar");
        Assert.Equal("Informe o arquivo .shp.", mapa.Mensagem);
        Campo(app, "Arquivo .shp").Text = "a.shp";
        app.Clicar("Importar");
        Assert.Equal("Informe o arquivo .dbf.", mapa.Mensagem);
    }

    private static void EscreverPontos(string shp, params Coordinate[] pontos)
    {
        // Each point becomes a feature with one attribute, Id, set to 1. WriteAllFeatures writes
        // the .dbf beside the .shp under the same base name that the test types in.
        var pontosShape = pontos.Select(c => (NetTopologySuite.Features.IFeature)
            new NetTopologySuite.Features.Feature(new Point(c), new NetTopologySuite.Features.AttributesTable { { "Id", 1 } }));
        Shapefile.WriteAllFeatures(pontosShape, shp);
    }
}
