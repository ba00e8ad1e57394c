/*
 * Holds the simulation settings as observable values with fixed defaults, such as 5 and 12 for
 * minimum and maximum speed and 100 for the tree limit. Both the live set and the editable set are
 * instances of this class, and CopiarDe reconciles them in either direction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Mathematics.Model.Dimensions;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

/// <summary>
/// Parâmetros da simulação: velocidades em km/h, largura e distância em metros, tempo em segundos.
/// </summary>
public partial class ParametrosColheitaFlorestal : ObservableObject
{
    [ObservableProperty] private Percent velocidadeMinima = new(5);
    [ObservableProperty] private Percent velocidadeMaxima = new(12);
    [ObservableProperty] private Percent larguraDeAplicacao = new(4);
    [ObservableProperty] private Percent distanciaEntreArvores = new(3);
    [ObservableProperty] private Percent numeroMaximoArvores = new(100);
    [ObservableProperty] private Percent tempoMinimoEntreArvores = new(5);
    [ObservableProperty] private Percent valorPwmEsquerda = new(50);
    [ObservableProperty] private Percent valorPwmDireita = new(50);
    [ObservableProperty] private Percent valorPwmCima = new(50);
    [ObservableProperty] private Percent valorPwmBaixo = new(50);

    public void CopiarDe(ParametrosColheitaFlorestal origem)
    {
        // The ten properties are copied one by one. A property added to the class but not listed
        // here is skipped by both save and discard.
        VelocidadeMinima = origem.VelocidadeMinima;
        VelocidadeMaxima = origem.VelocidadeMaxima;
        LarguraDeAplicacao = origem.LarguraDeAplicacao;
        DistanciaEntreArvores = origem.DistanciaEntreArvores;
        NumeroMaximoArvores = origem.NumeroMaximoArvores;
        TempoMinimoEntreArvores = origem.TempoMinimoEntreArvores;
        ValorPwmEsquerda = origem.ValorPwmEsquerda;
        ValorPwmDireita = origem.ValorPwmDireita;
        ValorPwmCima = origem.ValorPwmCima;
        ValorPwmBaixo = origem.ValorPwmBaixo;
    }
}
