/*
 * Sets up the headless Avalonia app that the UI tests run in. Aplicativo wraps the real container
 * and the main window with helpers to find screens, flush pending work and click as a user would.
 * The constructor builds, shows and lays out the window, so tests can query it at once.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.DependencyInversion;

[assembly: AvaloniaTestApplication(typeof(Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Tests.TestAppBuilder))]

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Tests;

/// <summary>
/// The assembly attribute points the headless xUnit runner at this builder, and drawing goes
/// through Skia rather than headless drawing.
/// </summary>
public static class TestAppBuilder
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseSkia().UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });
}

/// <summary>The app as the start joins it: the real container and the main window.</summary>
public sealed class Aplicativo
{
    public Aplicativo()
    {
        Container = new ApresentacaoColheitaAplicativoContainerBuilder().Build();
        Janela = new JanelaPrincipal(Container);
        Janela.Show();
        Atualizar();
    }

    public IServiceProvider Container { get; }

    public JanelaPrincipal Janela { get; }

    public T Resolver<T>() where T : notnull => Container.GetRequiredService<T>();

    /// <summary>
    /// Returns the first control of the type in visual tree order, or fails the test with the
    /// type's name.
    /// </summary>
    public T Tela<T>() where T : Control =>
        Janela.GetVisualDescendants().OfType<T>().FirstOrDefault()
        ?? throw new Xunit.Sdk.XunitException($"{typeof(T).Name} is not shown");

    public void Atualizar()
    {
        // Queued dispatcher jobs run first so that bindings and commands settle, and then layout
        // runs so that bounds are current.
        Dispatcher.UIThread.RunJobs();
        Janela.UpdateLayout();
    }

    /// <summary>Clicks the middle of a control with the (headless) mouse.</summary>
    public void Clicar(Control controle)
    {
        Atualizar();
        // The centre, in the control's own coordinates, is mapped into window coordinates, and
        // null means the control is not in the window's tree.
        var centro = controle.TranslatePoint(new Point(controle.Bounds.Width / 2, controle.Bounds.Height / 2), Janela)
                     ?? throw new Xunit.Sdk.XunitException("control is not in the window");
        Janela.MouseDown(centro, MouseButton.Left);
        Janela.MouseUp(centro, MouseButton.Left);
        Atualizar();
    }

    /// <summary>Clicks the first button that shows <paramref name="texto"/>.</summary>
    public void Clicar(string texto) =>
        Clicar(Janela.GetVisualDescendants().OfType<Button>()
            .First(botao => botao.GetVisualDescendants().OfType<TextBlock>().Any(t => t.Text == texto)));
}
