using Avalonia;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

/// <summary>
/// Estado do controlador simulado: ligado, velocidade, posição (metros), rumo (graus) e horário.
/// </summary>
public partial class StatusControladorColheitaFlorestal : ObservableObject
{
    [ObservableProperty] private bool status;
    [ObservableProperty] private KilometrePerHour velocidade;
    [ObservableProperty] private Point posicao;
    [ObservableProperty] private double heading;
    [ObservableProperty] private DateTime horario = DateTime.Now;
}

public class ControladorColheitaFlorestal
{
    public StatusControladorColheitaFlorestal StatusControlador { get; } = new();
}

/// <summary>
/// Alarme registrado pela simulação, com data (dd/MM/yyyy) e hora (HH:mm:ss).
/// </summary>
public class AlarmeColheitaFlorestal(string tipoAlarme, DateTime momento)
{
    public string TipoAlarme { get; } = tipoAlarme;

    public string Data { get; } = momento.ToString("dd/MM/yyyy");

    public string Hora { get; } = momento.ToString("HH:mm:ss");
}
