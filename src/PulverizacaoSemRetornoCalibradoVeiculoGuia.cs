/*
 * Pairs the SemRetornoCalibrado spray controller with the Guia vehicle controller under
 * ConfiguracaoSprayer as configuration 7. Both controllers reach the base constructor and remain
 * reachable through typed get-only properties. Both display tasks are overridden to finish at once
 * without navigating, so a request to open the spray or vehicle configuration screen shows nothing
 * for this pairing.
 */
using System.Threading.Tasks;

using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;
using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    public class PulverizacaoSemRetornoCalibradoVeiculoGuia : ConfiguracaoSprayer
    {
        public PulverizacaoSemRetornoCalibradoVeiculoGuia(Bus bus, MessageDialog messageDialog, System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController, ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado pulverizacao, ModeloAplicacaoControladorVeiculoGuia veiculo) 
            : base(bus, messageDialog, synchronizationContext, navigationController, pulverizacao, veiculo)
        {
            this.ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado = pulverizacao;
            this.ModeloAplicacaoControladorVeiculoGuia = veiculo;
        }
        
        public ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado
        {
            get;
        }

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia
        {
            get;
        }

        /// <summary>
        /// Number 7 identifies this pairing within the application identity taken from the base.
        /// </summary>
        protected override IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo => new IdentidadeConfiguracaoAplicativo(this.IdentidadeAplicativo, 7);

        protected override Task TarefaExibirConfiguracaoPulverizacao()
        {
            // Returns an already-completed task rather than null, so a caller awaiting it
            // continues immediately.
            return Task.CompletedTask;
        }

        protected override Task TarefaExibirConfiguracaoVeiculo()
        {
            // Completes at once for the same reason, and no vehicle screen is pushed.
            return Task.CompletedTask;
        }
    }
}
