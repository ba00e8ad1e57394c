/*
 * Avalonia navigation view for the feller module, bound to a presentation model whose harvesting
 * controller holds the perspective and navigation modes. View-menu clicks flip those modes or zoom
 * the map component, and tap handlers raise ShowScreenAction so a subscriber switches screens,
 * collapsing the top-left expander. Two string properties notify bindings when they change.
 */
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalFeller;
using Solribex.Presentation.View;
using Avalonia.Interactivity;
using System.ComponentModel;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller;

public partial class ApresentacaoNavegacaoModuloFeller :
    UserControl<ModeloApresentacaoNavegacaoFeller>,
    INotifyPropertyChanged
{
    /// <summary>
    /// Subscribers receive the requested screen; this control only announces it and never switches
    /// screens itself.
    /// </summary>
    public event System.Action<TelasModuloFeller>? ShowScreenAction;

    private readonly OpenFileDialog openFileDialog;

    private string shpString = string.Empty;
    private string dbfString = string.Empty;

    public ApresentacaoNavegacaoModuloFeller(OpenFileDialog openFileDialog)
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
            // Equal values return early, so no PropertyChanged event fires for a no-op assignment.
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

    /// <summary>
    /// Does nothing when nobody has subscribed to PropertyChanged.
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #region menu Vista

    private void Perspectiva_OnClick(object sender, RoutedEventArgs e)
    {
        // Toggles by passing the negation of the current perspective mode.
        ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalFellerManual.
            SetPerspectiveMode(
                !ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalFellerManual.PerspectiveMode);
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
        // Navigation mode flips only while perspective mode is off; in perspective mode the click
        // has no effect.
        if (!ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalFellerManual.PerspectiveMode)
            ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalFellerManual.SetNavigationMode(
                !ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalFellerManual.
                    NavigationMode);
    }

    #endregion

    private void Configuracao_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasModuloFeller.TelaApresentacaoConfiguracaoOpcaoModuloFeller);
        ExpanderSupEsquerdo.IsExpanded = false;
    }

    private void InformationFrame_OnTapped(object? sender, TappedEventArgs e)
    {
        // Each frame flips on its own, so frames that start in different states stay out of step.
        Frame1.IsExpanded = !Frame1.IsExpanded;
        Frame2.IsExpanded = !Frame2.IsExpanded;
        Frame3.IsExpanded = !Frame3.IsExpanded;
    }

    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasModuloFeller.TelaApresentacaoOpcoesControlador);
        ExpanderSupEsquerdo.IsExpanded = false;
    }


    private void SimularEletronica_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender == null) return;
        // A button named "BotaoCarregar" passes true to the command, and any other button passes
        // false; a sender that is not a Button makes the cast throw.
        var carregar = ((Avalonia.Controls.Button)sender).Name == "BotaoCarregar";
        ModeloApresentacao.ComandoSimularEletronica.Execute(carregar);
    }
}
