/*
 * Starts the app with the Fluent theme in its dark variant and, on a desktop lifetime only, builds
 * the container and opens the main window with it. It then fetches once every controller model the
 * container returns for the shared manual base type and ticks each of them every second on the UI
 * dispatcher, so their property changes reach bound views on the UI thread.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Themes.Fluent;
using Avalonia.Threading;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.DependencyInversion;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo;

public class App : Application
{
    public override void Initialize()
    {
        Styles.Add(new FluentTheme());
        RequestedThemeVariant = Avalonia.Styling.ThemeVariant.Dark;
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var container = new ApresentacaoColheitaAplicativoContainerBuilder().Build();
            desktop.MainWindow = new JanelaPrincipal(container);

            // The simulation of every module advances one second at a time.
            var modelos = container.GetServices<ModeloAplicacaoControladorColheitaFlorestalManual>().ToList();
            DispatcherTimer.Run(() =>
            {
                modelos.ForEach(modelo => modelo.Tick());
                // Returning true keeps the timer running for as long as the app runs.
                return true;
            }, TimeSpan.FromSeconds(1));
        }

        base.OnFrameworkInitializationCompleted();
    }
}
