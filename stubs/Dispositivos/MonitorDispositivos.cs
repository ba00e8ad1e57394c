// Stand-in for the device monitor of the machine library (no real device): one simulated harvest controller.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Solribex.Maquina.Cadastro.Dispositivos;

public class Dispositivo(string nome, string numeroSerie)
{
    public string Nome { get; } = nome;

    public string NumeroSerie { get; } = numeroSerie;

    public override string ToString() => Nome;
}

/// <summary>The devices that were found: here, one simulated controller.</summary>
public class MonitorControladores
{
    public ObservableCollection<Dispositivo> Controladores { get; } =
        [new Dispositivo("Controlador de Colheita (simulado)", "SIM-0001")];
}

/// <summary>The devices in use, and the one selected in the installation screen.</summary>
public class MonitorDispositivosTrabalhando : INotifyPropertyChanged
{
    private Dispositivo? selecionado;

    public event PropertyChangedEventHandler? PropertyChanged;

    public ObservableCollection<Dispositivo> DispositivosTrabalhando { get; } = [];

    public Dispositivo? Selecionado => selecionado;

    public void Selecionar(Dispositivo dispositivo)
    {
        if (!DispositivosTrabalhando.Contains(dispositivo))
        {
            DispositivosTrabalhando.Add(dispositivo);
        }

        selecionado = dispositivo;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selecionado)));
    }
}

public class MonitorDispositivosTrabalhandoPorAplicacao
{
    public ObservableCollection<Dispositivo> DispositivosTrabalhandoPorAplicacao { get; } = [];
}

/// <summary>One shared instance (a singleton in the container).</summary>
public class MonitorDispositivos
{
    public MonitorControladores MonitorControladores { get; } = new();

    public MonitorDispositivosTrabalhando MonitorDispositivosTrabalhando { get; } = new();

    public MonitorDispositivosTrabalhandoPorAplicacao MonitorDispositivosTrabalhandoPorAplicacao { get; } = new();
}
