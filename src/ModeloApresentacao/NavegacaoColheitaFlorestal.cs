namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;

/// <summary>
/// Telas de primeiro nível do aplicativo, na ordem do fluxo.
/// </summary>
public enum TelasColheitaFlorestal
{
    TelaInicial,
    TelaSelecaoInstalacao,
    TelaSelecaoDadosTrabalho,
    TelaOpcoesControlador,
    TelaModuloHarvester,
    TelaModuloForwarder,
    TelaModuloFeller,
    TelaModuloSkidder
}

/// <summary>
/// Navegação de primeiro nível, compartilhada (singleton): os modelos pedem a tela e a janela principal a mostra.
/// </summary>
public class NavegacaoColheitaFlorestal
{
    public event Action<TelasColheitaFlorestal>? ShowScreenAction;

    public void MostrarTela(TelasColheitaFlorestal tela) => ShowScreenAction?.Invoke(tela);
}
