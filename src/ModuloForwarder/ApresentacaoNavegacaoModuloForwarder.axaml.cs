/*
 * Code-behind for an Avalonia navigation screen whose handlers forward user input to the
 * presentation model and the map component. Clicks and taps toggle the perspective and navigation
 * modes, zoom the map, expand or collapse the information frames, and run the electronics
 * simulation command. Screen changes go out through ShowScreenAction for a subscriber to act on.
 * ShpString and DbfString raise PropertyChanged so bindings can follow them.
 */
using System;
using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalForwarder;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder;

public partial class ApresentacaoNavegacaoModuloForwarder : UserControl<ModeloApresentacaoNavegacaoForwarder, Void, Void>,
    INotifyPropertyChanged
{
    private readonly Presentation.View.OpenFileDialog openFileDialog;
    /// <summary>
    /// Null until OnLoaded creates it, so it cannot be used from the constructor.
    /// </summary>
    private VWindowNotificationManager manager;
    private string shpString = string.Empty;
    private string dbfString = string.Empty;

    public ApresentacaoNavegacaoModuloForwarder(Presentation.View.OpenFileDialog openFileDialog)
    {
        InitializeComponent();
        this.openFileDialog = openFileDialog;
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    public event Action<TelasModuloForwarder>? ShowScreenAction;

    public string DbfString
    {
        get => dbfString;
        set
        {
            // Returning on an equal value means bindings are notified only when the text actually
            // changes.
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
        // The null-conditional invoke makes a change with no subscribers a no-op.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // The top level can only be found once the control is attached to a window, which is why
        // this runs in OnLoaded and not the constructor.
        var topLevel = TopLevel.GetTopLevel(this);
        //********** MENSAGENS FLUTUANTES
        manager = new VWindowNotificationManager(topLevel) {MaxItems = 1, Position = VNotificationPosition.Center, Margin = Avalonia.Thickness.Parse("100")};
    }


    private void InformationFrame_OnTapped(object? sender, TappedEventArgs e)
    {
        // Each frame is flipped on its own, so frames that start out of step stay out of step:
        // with Frame1 open and Frame2 closed, one tap leaves Frame1 closed and Frame2 open.
        Frame1.IsExpanded = !Frame1.IsExpanded;
        Frame2.IsExpanded = !Frame2.IsExpanded;
        Frame3.IsExpanded = !Frame3.IsExpanded;
        Frame4.IsExpanded = !Frame4.IsExpanded;
    }


    private void Perspectiva_OnClick(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // Passes the negation of the current value, so each click toggles perspective mode.
        ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalForwarderManual
            .SetPerspectiveMode(
                !ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalForwarderManual.PerspectiveMode);
    }

    private void ZoomIn_OnClick(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomIn();
    }

    private void ZoomOut_OnClick(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomOut();
    }

    private void BotaoNavigationMode_OnClick(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // While perspective mode is on, this click does nothing.
        if (!ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalForwarderManual.PerspectiveMode)
        {
            ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalForwarderManual.SetNavigationMode(
                !ModeloApresentacao.ModeloAplicacaoControladorColheitaFlorestalForwarderManual
                    .NavigationMode);
        }
    }

    private void Configuracao_OnTapped(object? sender, TappedEventArgs e)
    {
        // With no subscriber, no screen opens, but the expander below still collapses.
        ShowScreenAction?.Invoke(TelasModuloForwarder.TelaApresentacaoConfiguracaoOpcaoModuloForwarder);
        ExpanderSupEsquerdo.IsExpanded = false;
    }
    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasModuloForwarder.TelaApresentacaoOpcoesControlador);
        ExpanderSupEsquerdo.IsExpanded = false;
    }

    private void SimularEletronica_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender == null)
            return;
        // A button named BotaoCarregar passes true and any other name passes false; a sender that
        // is not a Button throws InvalidCastException.
        var carregar = ((Button) sender).Name == "BotaoCarregar";
        ModeloApresentacao.ComandoSimularEletronica.Execute(carregar);
    }

    private void VTextButtonWithLeftIcon_Tapped_1(object? sender, TappedEventArgs e)
    {
    }
}
