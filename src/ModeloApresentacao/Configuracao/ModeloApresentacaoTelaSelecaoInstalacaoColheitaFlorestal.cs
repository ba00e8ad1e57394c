using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.Dispositivos;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.Configuracao;

/// <summary>
/// Installation selection: the chosen controller becomes the selected working device, then the
/// work data screen opens.
/// </summary>
public partial class ModeloApresentacaoTelaSelecaoInstalacaoColheitaFlorestal : ObservableObject
{
    public ModeloApresentacaoTelaSelecaoInstalacaoColheitaFlorestal(
        NavegacaoColheitaFlorestal navegacao,
        MonitorDispositivos monitorDispositivos)
    {
        MonitorDispositivos = monitorDispositivos;
        ComandoSelecionar = new RelayCommand<Dispositivo?>(dispositivo =>
        {
            // A null parameter (e.g. an unbound button) is ignored rather than navigating without a device.
            if (dispositivo is null)
            {
                return;
            }

            monitorDispositivos.MonitorDispositivosTrabalhando.Selecionar(dispositivo);
            navegacao.MostrarTela(TelasColheitaFlorestal.TelaSelecaoDadosTrabalho);
        });
        ComandoVoltar = new RelayCommand(() => navegacao.MostrarTela(TelasColheitaFlorestal.TelaInicial));
    }

    public MonitorDispositivos MonitorDispositivos { get; }

    public IRelayCommand<Dispositivo?> ComandoSelecionar { get; }

    public IRelayCommand ComandoVoltar { get; }
}
