/*
 * Builds the application's dependency container by handing an ordered sequence of three builders
 * to ImmutableContainerBuilder: the shared Avalonia presentation registration, a builder holding
 * this assembly's own presentation types, and the model registration for the same application. The
 * local list covers the types of the Feller, Forwarder, Harvester and Skidder modules, followed by
 * four types that belong to none of them. Every one of these 32 types is registered the same way,
 * through CreateTransient followed by WithAbstractions.
 */
using System.Collections.Generic;

using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Apresentacao.ApresentacaoAvalonia.DependencyInjection;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.MenuInicial;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloFeller.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloHarvester.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder;
using Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloSkidder.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.DependencyInversion;

public class ApresentacaoColheitaAplicativoContainerBuilder : ImmutableContainerBuilder
{
    /// <summary>
    /// GetBuilders is an iterator, so none of the three builders is constructed until the base
    /// class enumerates the sequence it receives here.
    /// </summary>
    public ApresentacaoColheitaAplicativoContainerBuilder()
        : base(GetBuilders())
    {
    }

    private static IEnumerable<ContainerBuilder> GetBuilders()
    {
        // Yield order fixes the order in which the base receives the builders: shared presentation
        // first, local types second, model last.
        yield return new ApresentacaoContainerRegistration();
        // The local registrations are wrapped in their own ImmutableContainerBuilder so they can
        // travel in the same sequence as the two prebuilt registration builders.
        yield return new ImmutableContainerBuilder(GetRegistrations());
        yield return new ModeloColheitaAplicativoContainerRegistration();
    }

    /// <summary>
    /// This iterator is the only place in this builder where local types are listed, so a new
    /// presentation type becomes resolvable here only by adding another CreateTransient and
    /// WithAbstractions pair.
    /// </summary>
    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {
        // Feller group of seven. The Forwarder, Harvester and Skidder groups below list the
        // matching seven types in the same order, which keeps a missing counterpart easy to spot.
        yield return CreateTransient<ApresentacaoColheitaFlorestalFeller>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoNavegacaoModuloFeller>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoRelatorioFeller>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoDadosMapaTrabalhoFeller>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoOpcaoFeller>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoOperacaoFeller>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoFeller>()
                    .WithAbstractions();
        // Forwarder group, the same seven kinds as Feller.
        yield return CreateTransient<ApresentacaoColheitaFlorestalForwarder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoNavegacaoModuloForwarder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoRelatorioForwarder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoDadosMapaTrabalhoForwarder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoOpcaoForwarder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoOperacaoForwarder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoForwarder>()
                    .WithAbstractions();
        // Harvester group, again the same seven kinds.
        yield return CreateTransient<ApresentacaoColheitaFlorestalHarvester>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoNavegacaoModuloHarvester>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoRelatorioHarvester>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoDadosMapaTrabalhoHarvester>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoOpcaoHarvester>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoOperacaoHarvester>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoHarvester>()
                    .WithAbstractions();
        // Skidder group, the last of the four module groups.
        yield return CreateTransient<ApresentacaoColheitaFlorestalSkidder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoNavegacaoModuloSkidder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoRelatorioSkidder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoDadosMapaTrabalhoSkidder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoOpcaoSkidder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoOperacaoSkidder>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoSkidder>()
                    .WithAbstractions();
        // The remaining four types carry no module suffix and are registered once for the whole
        // application rather than per module.
        yield return CreateTransient<ApresentacaoOpcoesControladorColheita>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoTelaInicialColheitaFlorestal>()
                    .WithAbstractions();
        yield return CreateTransient<ApresentacaoTelaSelecaoDadosTrabalhoColheitaFlorestal>()
                    .WithAbstractions();
        // Final registration; the sequence ends here with 32 entries.
        yield return CreateTransient<ApresentacaoTelaSelecaoInstalacaoColheitaFlorestal>()
                    .WithAbstractions();
    }
}
