using System.Collections.Generic;

using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.DependencyInversion;

/// <summary>
/// The shared objects of the app: top-level navigation, the selected work and one application model per module,
/// so every screen of a module shows the same figures.
/// </summary>
public class ModeloColheitaAplicativoContainerRegistration : ImmutableContainerBuilder
{
    public ModeloColheitaAplicativoContainerRegistration()
        : base(GetRegistrations())
    {
    }

    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {
        yield return CreateSingleton<NavegacaoColheitaFlorestal>();
        yield return CreateSingleton<ModeloAplicacaoTrabalhoColheitaFlorestal>();
        yield return CreateSingleton<ModeloAplicacaoControladorColheitaFlorestalHarvesterManual>()
                    .WithAbstractions();
        yield return CreateSingleton<ModeloAplicacaoControladorColheitaFlorestalForwarderManual>()
                    .WithAbstractions();
        yield return CreateSingleton<ModeloAplicacaoControladorColheitaFlorestalFellerManual>()
                    .WithAbstractions();
        yield return CreateSingleton<ModeloAplicacaoControladorColheitaFlorestalSkidderManual>()
                    .WithAbstractions();
    }
}
