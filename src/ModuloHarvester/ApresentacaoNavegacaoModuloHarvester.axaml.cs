/*
 * Code-behind for the Harvester navigation screen. The View-menu taps either flip the presenter
 * model's perspective and navigation modes or zoom the map component. The configuration and back
 * taps raise ShowScreenAction with the wanted screen and then close the top-left expander. Both
 * electronics-simulation buttons run one model command, with a flag taken from the tapped button's
 * name. ShpString and DbfString are text values that raise this control's own PropertyChanged
 * event when they change.
 */
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalHarvester;
using Solribex.Presentation.View;
using Avalonia.Interactivity;
using System.ComponentModel;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester;

public partial class ApresentacaoNavegacaoModuloHarvester :
    UserControl<ModeloApresentacaoNavegacaoHarvester>,
    INotifyPropertyChanged
{
    /// <summary>
    /// Raised with the screen the owner should show. If nothing has subscribed, the Configuracao
    /// and Voltar taps still close the expander but switch no screen.
    /// </summary>
    public event System.Action<TelasModuloHarvester>? ShowScreenAction;

    private readonly OpenFileDialog openFileDialog;

    private string shpString = string.Empty;
    private string dbfString = string.Empty;

    public ApresentacaoNavegacaoModuloHarvester(OpenFileDialog openFileDialog)
    {
        InitializeComponent();
        this.openFileDialog = openFileDialog;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public string DbfString
    {
        get => dbfString;
        set
        {
            // Equal values raise no notification.
            if (dbfString == value)
                return;
            dbfString = value;
            OnPropertyChanged(nameof(DbfString));
        }
    }

    public string ShpString
    {
        get => shpString;
        set
        {
            if (shpString == value)
                return;
            shpString = value;
            OnPropertyChanged(nameof(ShpString));
        }
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #region menu Vista

    /// <summary>
    /// Flips the mode by reading the current value and passing its negation. For example,
    /// PerspectiveMode false gives SetPerspectiveMode(true), and a second tap gives false again.
    /// </summary>
    private void Perspectiva_OnClick(object sender, RoutedEventArgs e)
    {
        ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalHarvesterManual.
            SetPerspectiveMode(
                !ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalHarvesterManual.PerspectiveMode);
    }

    private void ZoomIn_OnClick(object sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomIn();
    }

    private void ZoomOut_OnClick(object sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomOut();
    }

    private void BotaoNavigationMode_OnClick(object? sender, RoutedEventArgs e)
    {
        // Navigation mode can only be toggled while perspective mode is off; with PerspectiveMode
        // true this tap does nothing.
        if (!ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalHarvesterManual.PerspectiveMode)
            ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalHarvesterManual.SetNavigationMode(
                !ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalHarvesterManual.
                    NavigationMode);
    }

    #endregion

    private void Configuracao_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasModuloHarvester.TelaApresentacaoConfiguracaoOpcaoModuloHarvester);
        ExpanderSupEsquerdo.IsExpanded = false;
    }

    /// <summary>
    /// Each frame is negated on its own rather than set from one shared value. Frames that ever
    /// start out of step therefore stay out of step: open, closed, closed becomes closed, open,
    /// open.
    /// </summary>
    private void InformationFrame_OnTapped(object? sender, TappedEventArgs e)
    {
        // The three frames expand and collapse together.
        Frame1.IsExpanded = !Frame1.IsExpanded;
        Frame2.IsExpanded = !Frame2.IsExpanded;
        Frame3.IsExpanded = !Frame3.IsExpanded;
    }

    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasModuloHarvester.TelaApresentacaoOpcoesControlador);
        ExpanderSupEsquerdo.IsExpanded = false;
    }


    private void SimularEletronica_OnTapped(object? sender, TappedEventArgs e)
    {
        // A non-null sender must be a Button, because the cast below throws InvalidCastException
        // for any other control type.
        if (sender == null) return;
        // "Marcar Corte" (BotaoCarregar) passes true, "Tilt Carga" passes false.
        var isOpenFile = ((Avalonia
            .Controls.Button)
            sender).
            Name == "BotaoCarregar";
        ModeloApresentacao.ComandoSimularEletronica.Execute(isOpenFile);
    }
}
