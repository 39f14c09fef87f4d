/*
 * Holds the two controller models a sprayer configuration is built from and gives callers two
 * public ways to open a setup screen. Each public method forwards to a protected virtual task;
 * unless a subclass overrides that task, it is already complete, so awaiting it returns at once.
 * Subclasses build their configuration identity from the fixed Sprayer application identity
 * exposed here.
 */
using System.Threading;
using System.Threading.Tasks;

using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Aplicativos;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    /// <summary>
    /// A sprayer configuration: a spraying controller paired with a vehicle controller. By default
    /// asking for either setup screen opens nothing.
    /// </summary>
    public abstract class ConfiguracaoSprayer : ModeloApresentacaoConfiguracao
    {
        protected ConfiguracaoSprayer(Bus bus, MessageDialog messageDialog, SynchronizationContext synchronizationContext, NavigationController navigationController, ModeloAplicacaoControladorPulverizacao pulverizacao, ModeloAplicacaoControladorVeiculo veiculo)
        {
            // Subclasses reach navigation only through this protected property when they override
            // a screen task.
            this.NavigationController = navigationController;
            this.ModeloAplicacaoControladorPulverizacao = pulverizacao;
            this.ModeloAplicacaoControladorVeiculo = veiculo;
        }

        public ModeloAplicacaoControladorPulverizacao ModeloAplicacaoControladorPulverizacao
        {
            get;
        }

        public ModeloAplicacaoControladorVeiculo ModeloAplicacaoControladorVeiculo
        {
            get;
        }

        protected NavigationController NavigationController
        {
            get;
        }

        /// <summary>
        /// Read on each access from the static FabricaIdentidadeAplicativo.Sprayer, so every
        /// sprayer configuration reports the same application identity, named "Sprayer".
        /// </summary>
        protected IdentidadeAplicativo IdentidadeAplicativo => FabricaIdentidadeAplicativo.Sprayer;

        /// <summary>
        /// Non-virtual entry point: callers always come through here, and what actually opens is
        /// decided by the override of TarefaExibirConfiguracaoPulverizacao.
        /// </summary>
        public Task ExibirConfiguracaoPulverizacao() => this.TarefaExibirConfiguracaoPulverizacao();

        public Task ExibirConfiguracaoVeiculo() => this.TarefaExibirConfiguracaoVeiculo();

        protected virtual Task TarefaExibirConfiguracaoPulverizacao() => Task.CompletedTask;

        protected virtual Task TarefaExibirConfiguracaoVeiculo() => Task.CompletedTask;
    }
}
