// Stand-in for the work-data message of the registry library: the data of one work (its name).
namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;

public class Dados
{
    public string Nome { get; set; } = string.Empty;
}
