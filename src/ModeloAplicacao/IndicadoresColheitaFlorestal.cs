using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

/// <summary>
/// Indicadores comuns aos quatro módulos; cada um guarda a área trabalhada na sua unidade.
/// </summary>
public abstract partial class IndicadoresColheitaFlorestal : ObservableObject
{
    [ObservableProperty] private Second tempoParado;
    [ObservableProperty] private Second tempoTrabalhado;
    [ObservableProperty] private Second tempoTranslado;
    [ObservableProperty] private ushort arvoresCortadas;
    [ObservableProperty] private ushort arvoresCortadasPorHora;

    /// <summary>Soma a área de uma faixa de <paramref name="distanciaKm"/> por <paramref name="larguraMetros"/>.</summary>
    public abstract void AdicionarArea(double distanciaKm, double larguraMetros);

    /// <summary>Só Forwarder e Skidder registram as viagens.</summary>
    public virtual void AdicionarViagem(bool carregado, double distanciaKm)
    {
    }
}

/// <summary>
/// Indicadores de Harvester, Forwarder e Skidder, cuja área trabalhada é em km².
/// </summary>
public partial class IndicadoresColheitaFlorestalQuilometro : IndicadoresColheitaFlorestal
{
    [ObservableProperty] private Kilometre areaTrabalhada;

    public override void AdicionarArea(double distanciaKm, double larguraMetros) =>
        AreaTrabalhada = new Kilometre(AreaTrabalhada.Value + distanciaKm * larguraMetros / 1000);
}

/// <summary>
/// Indicadores do Feller, cuja área trabalhada é em hectares.
/// </summary>
public partial class IndicadoresColheitaFlorestalFeller : IndicadoresColheitaFlorestal
{
    [ObservableProperty] private Hectare areaTrabalhada;

    public override void AdicionarArea(double distanciaKm, double larguraMetros) =>
        AreaTrabalhada = new Hectare(AreaTrabalhada.Value + distanciaKm * 1000 * larguraMetros / 10000);
}

/// <summary>
/// Indicadores de Forwarder e Skidder, com o tempo e a distância das viagens cheio e vazio.
/// </summary>
public partial class IndicadoresColheitaFlorestalViagem : IndicadoresColheitaFlorestalQuilometro
{
    [ObservableProperty] private Minute tempoViagemCheio;
    [ObservableProperty] private Minute tempoViagemVazio;
    [ObservableProperty] private Kilometre distanciaViagemCheio;
    [ObservableProperty] private Kilometre distanciaViagemVazio;

    public override void AdicionarViagem(bool carregado, double distanciaKm)
    {
        if (carregado)
        {
            TempoViagemCheio = new Minute(TempoViagemCheio.Value + 1.0 / 60);
            DistanciaViagemCheio = new Kilometre(DistanciaViagemCheio.Value + distanciaKm);
        }
        else
        {
            TempoViagemVazio = new Minute(TempoViagemVazio.Value + 1.0 / 60);
            DistanciaViagemVazio = new Kilometre(DistanciaViagemVazio.Value + distanciaKm);
        }
    }
}
