// Stand-in for the Solribex.Infraestrutura.Dependency container library: hands on to Microsoft.Extensions.DependencyInjection.
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Infraestrutura.Dependency;

/// <summary>A set of registrations that can be composed and built into a container.</summary>
public abstract class ContainerBuilder
{
    public abstract IEnumerable<ContainerRegistration> Registrations { get; }

    public static ContainerRegistration CreateTransient<T>() where T : class =>
        new(typeof(T), ServiceLifetime.Transient);

    public static ContainerRegistration CreateSingleton<T>() where T : class =>
        new(typeof(T), ServiceLifetime.Singleton);

    /// <summary>Builds the container; each screen gets its view model from it.</summary>
    public IServiceProvider Build()
    {
        var servicos = new ServiceCollection();
        foreach (var registro in Registrations)
        {
            registro.Registrar(servicos);
        }

        return servicos.BuildServiceProvider();
    }
}

/// <summary>A fixed set of registrations, taken directly or from other builders.</summary>
public class ImmutableContainerBuilder : ContainerBuilder
{
    private readonly IReadOnlyList<ContainerRegistration> registrations;

    public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders) =>
        registrations = builders.SelectMany(builder => builder.Registrations).ToList();

    public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations) =>
        this.registrations = registrations.ToList();

    public override IEnumerable<ContainerRegistration> Registrations => registrations;
}

/// <summary>One type with its lifetime; WithAbstractions also exposes it through its interfaces and base classes.</summary>
public class ContainerRegistration(Type tipo, ServiceLifetime tempoDeVida)
{
    private bool comAbstracoes;

    public ContainerRegistration WithAbstractions()
    {
        comAbstracoes = true;
        return this;
    }

    internal void Registrar(IServiceCollection servicos)
    {
        servicos.Add(new ServiceDescriptor(tipo, provedor => Criar(provedor), tempoDeVida));
        if (!comAbstracoes)
        {
            return;
        }

        var abstracoes = tipo.GetInterfaces().AsEnumerable();
        for (var baseTipo = tipo.BaseType; baseTipo is not null && baseTipo.Assembly == tipo.Assembly; baseTipo = baseTipo.BaseType)
        {
            abstracoes = abstracoes.Append(baseTipo);
        }

        foreach (var abstracao in abstracoes.Where(a => a.Assembly == tipo.Assembly))
        {
            servicos.Add(new ServiceDescriptor(abstracao, provedor => provedor.GetRequiredService(tipo), tempoDeVida));
        }
    }

    private object Criar(IServiceProvider provedor)
    {
        var instancia = ActivatorUtilities.CreateInstance(provedor, tipo);
        (instancia as UserControl)?.ResolverModelo(provedor);
        return instancia;
    }
}
