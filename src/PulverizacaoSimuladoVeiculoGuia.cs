/*
 * Pairs the Simulado spray controller with the Guia vehicle controller under ConfiguracaoSprayer
 * as configuration 6. The constructor forwards both controllers to the base and keeps typed
 * get-only references. No display task is overridden, so opening either configuration screen
 * relies on the base class.
 */
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;
using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    public class PulverizacaoSimuladoVeiculoGuia : ConfiguracaoSprayer
    {
        public PulverizacaoSimuladoVeiculoGuia(Bus bus, MessageDialog messageDialog, System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController, ModeloAplicacaoControladorPulverizacaoSimulado pulverizacao, ModeloAplicacaoControladorVeiculoGuia veiculo) 
            : base(bus, messageDialog, synchronizationContext, navigationController, pulverizacao, veiculo)
        {
            this.ModeloAplicacaoControladorPulverizacaoSimulado = pulverizacao;
            this.ModeloAplicacaoControladorVeiculoGuia = veiculo;
        }

        public ModeloAplicacaoControladorPulverizacaoSimulado ModeloAplicacaoControladorPulverizacaoSimulado
        {
            get;
        }

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia
        {
            get;
        }

        /// <summary>
        /// Number 6 sets this pairing apart from Simulado with Nenhum, which uses 1. It is combined
        /// with the base's application identity on every read.
        /// </summary>
        protected override IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo => new IdentidadeConfiguracaoAplicativo(this.IdentidadeAplicativo, 6);
    }
}
