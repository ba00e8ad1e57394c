/*
 * Navigation screen for the Skidder module. Once the control is loaded, it creates a notification
 * manager on the top-level window. Button taps are forwarded to the presentation model to toggle
 * perspective and navigation modes, to the map component to zoom, and to the four information
 * frames to expand or collapse them together. Screen changes are requested through
 * ShowScreenAction. The file paths in ShpString and DbfString raise PropertyChanged when they
 * change.
 */
using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Graficos.Avalonia;
using Solribex.Apresentacao.Avalonia.Frames;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalSkidder;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;
using Solribex.Presentation.View;
using OpenFileDialog = Solribex.Presentation.View.OpenFileDialog;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder;

/// <summary>
/// Tela AXAML usada na navegação do aplicativo do Skidder.
/// </summary>
public partial class ApresentacaoNavegacaoModuloSkidder : UserControl<ModeloApresentacaoNavegacaoSkidder, Void, Void>
{
    /// <summary>
    ///     Gerenciador da notificação.
    /// </summary>
    private VWindowNotificationManager manager = null!;
    /// <summary>
    /// Starts empty rather than null, so the setter's equality check always compares two strings.
    /// </summary>
    private string shpString = string.Empty;
    private string dbfString = string.Empty;
    /// <summary>
    /// Injected through the constructor and readonly, so it stays the same instance for the life of
    /// the control.
    /// </summary>
    private readonly OpenFileDialog openFileDialog;

    public ApresentacaoNavegacaoModuloSkidder(OpenFileDialog openFileDialog)
    {
        // Loads the AXAML and creates the named controls, such as Frame1 and ExpanderSupEsquerdo,
        // that the handlers below use.
        InitializeComponent();
        this.openFileDialog = openFileDialog;
    }

    public event Action<TelasModuloSkidder>? ShowScreenAction;
    /// <summary>
    /// Raised only through OnPropertyChanged, which the DbfString and ShpString setters call.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    public string DbfString
    {
        get => dbfString;
        set
        {
            // Assigning the current value returns early, so setting the same path twice raises
            // PropertyChanged only once.
            if (dbfString == value) return;
            dbfString = value;
            OnPropertyChanged(nameof(DbfString));
        }
    }

    public string ShpString
    {
        get => shpString;
        set
        {
            if (shpString == value) return;
            shpString = value;
            OnPropertyChanged(nameof(ShpString));
        }
    }

    /// <summary>
    /// With no subscribers, the null-conditional call does nothing.
    /// </summary>
    protected void OnPropertyChanged(string propertyName) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    /// <summary>
    /// The manager is created here, not in the constructor, because the top level is known only
    /// once the control is attached; until then the field is unset. With MaxItems = 1, one
    /// notification is shown at a time.
    /// </summary>
    protected override void OnLoaded(RoutedEventArgs e)
    {
        // Executa o evento base.
        base.OnLoaded(e);

        // Recupera o pai da visão atual.
        var topLevel = TopLevel.GetTopLevel(this);
                
        // Adiciona o gerenciador da janela.
        manager = new VWindowNotificationManager(topLevel)
        {
            MaxItems = 1,
            Position = VNotificationPosition.MiddleCenter,
            Margin = Avalonia.Thickness.Parse("100")
        };
    }

    private void Perspectiva_OnClick(object sender, RoutedEventArgs e)
    {
        // Reads the current perspective mode and passes its negation, so each tap flips it.
        ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalSkidderManual.SetPerspectiveMode(
            !ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalSkidderManual.PerspectiveMode);
    }

    private void InformationFrame_OnTapped(object? sender, TappedEventArgs e)
    {
        // Each frame flips on its own, so frames in mixed states stay mixed: if Frame1 is expanded
        // and Frame2 collapsed, a tap swaps them.
        Frame1.IsExpanded = !Frame1.IsExpanded;
        Frame2.IsExpanded = !Frame2.IsExpanded;
        Frame3.IsExpanded = !Frame3.IsExpanded;
        Frame4.IsExpanded = !Frame4.IsExpanded;
    }

    private void ZoomIn_OnClick(object? sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomIn();
    }

    private void ZoomOut_OnClick(object? sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomOut();
    }

    private void BotaoNavigationMode_OnClick(object? sender, RoutedEventArgs e)
    {
        // Navigation mode toggles only while perspective mode is off; in perspective mode the tap
        // does nothing.
        if (!ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalSkidderManual.PerspectiveMode)
        {
            ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalSkidderManual.SetNavigationMode(
                !ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalSkidderManual.NavigationMode);
        }
    }

    private void Configuracao_OnTapped(object? sender, TappedEventArgs e)
    {
        // Asks subscribers to show the configuration screen, then collapses the top-left expander.
        ShowScreenAction?.Invoke(TelasModuloSkidder.TelaApresentacaoConfiguracaoOpcaoModuloSkidder);
        ExpanderSupEsquerdo.IsExpanded = false;
    }

    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasModuloSkidder.TelaApresentacaoOpcoesControlador);
        ExpanderSupEsquerdo.IsExpanded = false;
    }

    private void SimularEletronica_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender == null) return;
        // The button name selects the flag: "BotaoCarregar" gives true, and any other button gives
        // false.
        var isCarregar = ((Button)sender).Name == "BotaoCarregar";
        ModeloApresentacao.ComandoSimularEletronica.Execute(isCarregar);
    }

    private void VTextButtonWithLeftIcon_Tapped_1(object? sender, TappedEventArgs e)
    {
    }
}
