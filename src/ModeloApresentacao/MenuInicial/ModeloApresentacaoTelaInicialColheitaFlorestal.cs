/*
 * Gives the start screen a single command, built in the constructor, that tells the shared
 * navigation object to show the installation selection screen.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.MenuInicial;

/// <summary>
/// Start screen: its only action opens the installation selection.
/// </summary>
public partial class ModeloApresentacaoTelaInicialColheitaFlorestal : ObservableObject
{
    public ModeloApresentacaoTelaInicialColheitaFlorestal(NavegacaoColheitaFlorestal navegacao)
    {
        ComandoIniciar = new RelayCommand(() => navegacao.MostrarTela(TelasColheitaFlorestal.TelaSelecaoInstalacao));
    }

    public IRelayCommand ComandoIniciar { get; }
}
