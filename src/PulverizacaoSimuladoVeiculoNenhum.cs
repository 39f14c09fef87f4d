/*
 * Pairs the Simulado spray controller with the Nenhum vehicle controller under ConfiguracaoSprayer
 * as configuration 1. Both controllers are passed to the base constructor and also kept in typed
 * get-only properties for direct access. The display tasks are not overridden here, so screen
 * navigation is left to the base class.
 */
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;

using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    public class PulverizacaoSimuladoVeiculoNenhum : ConfiguracaoSprayer
    {
        public PulverizacaoSimuladoVeiculoNenhum(Bus bus, MessageDialog messageDialog, System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController, ModeloAplicacaoControladorPulverizacaoSimulado pulverizacao, ModeloAplicacaoControladorVeiculoNenhum veiculo) 
            : base(bus, messageDialog, synchronizationContext, navigationController, pulverizacao, veiculo)
        {
            this.ModeloAplicacaoControladorPulverizacaoSimulado = pulverizacao;
            this.ModeloAplicacaoControladorVeiculoNenhum = veiculo;
        }

        public ModeloAplicacaoControladorPulverizacaoSimulado ModeloAplicacaoControladorPulverizacaoSimulado
        {
            get;
        }

        public ModeloAplicacaoControladorVeiculoNenhum ModeloAplicacaoControladorVeiculoNenhum
        {
            get;
        }

        /// <summary>
        /// Number 1 marks this pairing, while Simulado with Guia uses 6. A fresh identity value is
        /// built from the base's application identity on each read.
        /// </summary>
        protected override IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo => new IdentidadeConfiguracaoAplicativo(this.IdentidadeAplicativo, 1);
    }
}
