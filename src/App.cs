using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Themes.Fluent;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.DependencyInversion;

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
            desktop.MainWindow = new JanelaPrincipal(new ApresentacaoColheitaAplicativoContainerBuilder().Build());
        }

        base.OnFrameworkInitializationCompleted();
    }
}
