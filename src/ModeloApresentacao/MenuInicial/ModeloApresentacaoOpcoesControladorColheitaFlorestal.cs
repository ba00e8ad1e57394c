/*
 * Supplies the controller options menu with its commands, each a fixed navigation call on the
 * shared navigation object. The four numbered commands open the Harvester, Forwarder, Feller and
 * Skidder screens, BtnVoltar returns to work data selection, and BtnConfiguracao returns to
 * installation selection.
 */
using CommunityToolkit.Mvvm.Input;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.MenuInicial;

/// <summary>
/// Menu de opções do controlador: os cartões abrem Harvester, Forwarder, Feller e Skidder, nessa ordem.
/// </summary>
public class ModeloApresentacaoOpcoesControladorColheitaFlorestal(NavegacaoColheitaFlorestal navegacao)
{
    /// <summary>
    /// These initializers capture the primary-constructor parameter, so each command is built once
    /// per instance and navigates through that same object.
    /// </summary>
    public IRelayCommand ComandoConfiguracao0 { get; } =
        new RelayCommand(() => navegacao.MostrarTela(TelasColheitaFlorestal.TelaModuloHarvester));

    public IRelayCommand ComandoConfiguracao1 { get; } =
        new RelayCommand(() => navegacao.MostrarTela(TelasColheitaFlorestal.TelaModuloForwarder));

    public IRelayCommand ComandoConfiguracao2 { get; } =
        new RelayCommand(() => navegacao.MostrarTela(TelasColheitaFlorestal.TelaModuloFeller));

    public IRelayCommand ComandoConfiguracao3 { get; } =
        new RelayCommand(() => navegacao.MostrarTela(TelasColheitaFlorestal.TelaModuloSkidder));

    public IRelayCommand BtnVoltar { get; } =
        new RelayCommand(() => navegacao.MostrarTela(TelasColheitaFlorestal.TelaSelecaoDadosTrabalho));

    public IRelayCommand BtnConfiguracao { get; } =
        new RelayCommand(() => navegacao.MostrarTela(TelasColheitaFlorestal.TelaSelecaoInstalacao));
}
