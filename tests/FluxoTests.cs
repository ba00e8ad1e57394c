/*
 * Drives the whole app through its main window with headless mouse clicks. It covers the start,
 * installation and work data screens that lead to the controller menu, each module card with its
 * options tabs, and the navigation buttons of the skidder module. Screens are found by type in the
 * visual tree, and buttons by their shown text or element name. Each test builds its own
 * Aplicativo, so the services of one test are not those of another.
 */
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Apresentacao.Graficos.Avalonia;
using Solribex.Maquina.Cadastro.Dispositivos;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.MenuInicial;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder.Configuracao;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Tests;

/// <summary>The screens as the main window shows them, clicked with the headless mouse.</summary>
public class FluxoTests
{
    [AvaloniaFact]
    public void Start_installation_and_work_lead_to_the_menu_and_an_empty_work_name_is_refused()
    {
        var app = new Aplicativo();
        app.Tela<ApresentacaoTelaInicialColheitaFlorestal>();

        app.Clicar("Iniciar");
        app.Tela<ApresentacaoTelaSelecaoInstalacaoColheitaFlorestal>();
        // Choosing the simulated installation must select, in the device monitor, a device whose
        // serial number is SIM-0001.
        app.Clicar("Controlador de Colheita (simulado)");
        Assert.Equal("SIM-0001", app.Resolver<MonitorDispositivos>().MonitorDispositivosTrabalhando.Selecionado?.NumeroSerie);

        var dados = app.Tela<ApresentacaoTelaSelecaoDadosTrabalhoColheitaFlorestal>();
        // Confirming with no work name must keep the same screen instance and show the message
        // instead of moving on.
        app.Clicar("Confirmar");
        Assert.Same(dados, app.Tela<ApresentacaoTelaSelecaoDadosTrabalhoColheitaFlorestal>());
        Assert.Equal("Informe o nome do trabalho.", dados.ModeloApresentacao.Mensagem);

        dados.GetVisualDescendants().OfType<TextBox>().Single().Text = "Talhão 7";
        app.Clicar("Confirmar");
        app.Tela<ApresentacaoOpcoesControladorColheita>();
        Assert.Equal("Talhão 7", app.Resolver<ModeloAplicacaoControladorColheitaFlorestalFellerManual>().TrabalhoSelecionado?.Nome);

        app.Clicar("Configurações");
        app.Tela<ApresentacaoTelaSelecaoInstalacaoColheitaFlorestal>();
        // Configurações leaves the menu, so the test returns to it through the navigation service
        // and then flushes the dispatcher so the new screen is laid out.
        app.Resolver<NavegacaoColheitaFlorestal>().MostrarTela(TelasColheitaFlorestal.TelaOpcoesControlador);
        app.Atualizar();
        var menu = app.Tela<ApresentacaoOpcoesControladorColheita>();
        // The back button is picked by its bound command because the menu shows several buttons.
        // It leads to the work data screen, one step before the menu.
        app.Clicar(menu.GetVisualDescendants().OfType<Button>().Single(b => b.Command == menu.ModeloApresentacao.BtnVoltar));
        app.Tela<ApresentacaoTelaSelecaoDadosTrabalhoColheitaFlorestal>();
    }

    [AvaloniaTheory]
    [InlineData("Harvester", typeof(ApresentacaoColheitaFlorestalHarvester))]
    [InlineData("Forwarder", typeof(ApresentacaoColheitaFlorestalForwarder))]
    [InlineData("Feller", typeof(ApresentacaoColheitaFlorestalFeller))]
    [InlineData("Skidder", typeof(ApresentacaoColheitaFlorestalSkidder))]
    public void Each_card_opens_its_module_whose_gear_reaches_the_four_tabs_and_back(string modulo, Type raiz)
    {
        var app = new Aplicativo();
        app.Resolver<NavegacaoColheitaFlorestal>().MostrarTela(TelasColheitaFlorestal.TelaOpcoesControlador);
        app.Atualizar();

        // The card caption is the module name, and after the click the window's content must be
        // that module's root view.
        app.Clicar(modulo);
        Assert.IsType(raiz, app.Janela.Content);
        var expansor = app.Janela.GetVisualDescendants().OfType<ButtonContentExpander>().Single(e => e.Name == "ExpanderSupEsquerdo");
        // The gear inside the top-left expander has no bounds to click until the expander is open
        // and laid out. Clicking the gear must collapse the expander again.
        expansor.IsExpanded = true;
        app.Atualizar();
        var engrenagem = app.Janela.GetVisualDescendants().OfType<Button>().Single(b => b.Name == "BotaoConfiguracao");
        app.Clicar(engrenagem);
        Assert.False(expansor.IsExpanded);

        var abas = app.Tela<SolribexTabControl>();
        var conteudo = app.Janela.GetVisualDescendants().OfType<ContentPresenter>().Single(c => c.Name == "ConfiguracaoShown");
        var telas = new List<object?>();
        // Tab indexes 0 to 3 must each place a non-null view in the ConfiguracaoShown presenter.
        // Distinct over the four collected contents proves that no two tabs share a view.
        for (var aba = 0; aba < 4; aba++)
        {
            abas.SelectedIndex = aba;
            app.Atualizar();
            telas.Add(conteudo.Content);
        }
        Assert.All(telas, Assert.NotNull);
        Assert.Equal(4, telas.Distinct().Count());

        app.Clicar("Voltar");
        // Voltar returns to the module's navigation view, whose type name is built from the module
        // name, e.g. ApresentacaoNavegacaoModuloSkidder.
        Assert.Contains(app.Janela.GetVisualDescendants(), v => v.GetType().Name == $"ApresentacaoNavegacaoModulo{modulo}");
        expansor.IsExpanded = true;
        // The first button in the gear's own panel is expected to lead back to the controller
        // menu.
        app.Clicar(((Panel)engrenagem.Parent!).Children.OfType<Button>().First());
        app.Tela<ApresentacaoOpcoesControladorColheita>();
    }

    [AvaloniaFact]
    public void Navigation_buttons_switch_the_controller_simulate_the_electronics_and_the_navigation_mode()
    {
        var app = new Aplicativo();
        app.Resolver<NavegacaoColheitaFlorestal>().MostrarTela(TelasColheitaFlorestal.TelaModuloSkidder);
        app.Atualizar();
        var modelo = app.Resolver<ModeloAplicacaoControladorColheitaFlorestalSkidderManual>();

        // The first CustomButton in the tree is taken as the controller switch, and clicking it
        // must turn the controller status on.
        app.Clicar(app.Tela<CustomButton>());
        Assert.True(modelo.Controlador.StatusControlador.Status);
        app.Clicar(app.Janela.GetVisualDescendants().OfType<Button>().Single(b => b.Name == "BotaoCarregar"));
        Assert.Equal(1, modelo.Indicadores.ArvoresCortadas);
        Assert.True(modelo.Carregado);
        app.Clicar(app.Janela.GetVisualDescendants().OfType<Button>().Single(b => b.Name == "BotaoDescarregar"));
        Assert.False(modelo.Carregado);

        // After one tick with the controller on, the tachometer must show the configured maximum
        // speed.
        modelo.Tick();
        app.Atualizar();
        Assert.Equal(modelo.Parametros.VelocidadeMaxima.Value, app.Tela<TachometerUI>().Valor);

        // The navigation mode button lives in the view menu expander, which must be opened and
        // laid out before the button can be clicked.
        app.Janela.GetVisualDescendants().OfType<ButtonContentExpander>().Single(e => e.Name == "MenuVistaExpander").IsExpanded = true;
        app.Atualizar();
        app.Clicar(app.Janela.GetVisualDescendants().OfType<Button>().Single(b => b.Name == "BotaoNavigationMode"));
        Assert.True(modelo.NavigationMode);
    }
}
