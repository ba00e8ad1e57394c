using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Dados = Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao.ColheitaFlorestal;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.Configuracao;

/// <summary>
/// Work data selection: names the work shared by all modules; an empty name is refused with a message.
/// </summary>
public partial class ModeloApresentacaoTelaSelecaoDadosTrabalhoColheitaFlorestal : ObservableObject
{
    private string nomeTrabalho = string.Empty;
    private string mensagem = string.Empty;

    public ModeloApresentacaoTelaSelecaoDadosTrabalhoColheitaFlorestal(
        NavegacaoColheitaFlorestal navegacao,
        ModeloAplicacaoTrabalhoColheitaFlorestal trabalho)
    {
        ComandoConfirmar = new RelayCommand(() =>
        {
            if (string.IsNullOrWhiteSpace(NomeTrabalho))
            {
                Mensagem = "Informe o nome do trabalho.";
                return;
            }

            trabalho.TrabalhoSelecionado = new Dados { Nome = NomeTrabalho.Trim() };
            Mensagem = string.Empty;
            navegacao.MostrarTela(TelasColheitaFlorestal.TelaOpcoesControlador);
        });
        ComandoVoltar = new RelayCommand(() => navegacao.MostrarTela(TelasColheitaFlorestal.TelaSelecaoInstalacao));
    }

    public string NomeTrabalho
    {
        get => nomeTrabalho;
        // The text box may hand back null when cleared; it is kept as an empty name.
        set => SetProperty(ref nomeTrabalho, value ?? string.Empty);
    }

    public string Mensagem
    {
        get => mensagem;
        private set => SetProperty(ref mensagem, value);
    }

    public IRelayCommand ComandoConfirmar { get; }

    public IRelayCommand ComandoVoltar { get; }
}
