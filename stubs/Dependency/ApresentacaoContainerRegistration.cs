// Stand-in for the shared presentation registrations of the Avalonia presentation library.
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Cadastro.Dispositivos;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAvalonia.DependencyInjection;

public class ApresentacaoContainerRegistration : ContainerBuilder
{
    public override IEnumerable<ContainerRegistration> Registrations =>
    [
        CreateTransient<OpenFileDialog>(),
        CreateSingleton<MonitorDispositivos>()
    ];
}
