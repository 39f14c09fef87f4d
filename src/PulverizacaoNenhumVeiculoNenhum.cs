/*
 * Pairs a Nenhum spray controller with a Nenhum vehicle controller under the shared
 * ConfiguracaoSprayer base, and tags the pairing as configuration 0. Both controllers go to the
 * base constructor and are also kept in typed get-only properties. Neither display task is
 * overridden here, so opening either configuration screen follows whatever the base class does.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

using Solribex.Presentation.View;
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    public class PulverizacaoNenhumVeiculoNenhum : ConfiguracaoSprayer
    {
        public PulverizacaoNenhumVeiculoNenhum(Bus bus, MessageDialog messageDialog, System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController, ModeloAplicacaoControladorPulverizacaoNenhum pulverizacao, ModeloAplicacaoControladorVeiculoNenhum veiculo) 
            : base(bus, messageDialog, synchronizationContext, navigationController, pulverizacao, veiculo)
        {
            this.ModeloAplicacaoControladorPulverizacaoNenhum = pulverizacao;
            this.ModeloAplicacaoControladorVeiculoNenhum = veiculo;
        }

        /// <summary>
        /// Get-only, so only the constructor can set it and it keeps the instance that was handed
        /// to the base.
        /// </summary>
        public ModeloAplicacaoControladorPulverizacaoNenhum ModeloAplicacaoControladorPulverizacaoNenhum
        {
            get;
        }

        public ModeloAplicacaoControladorVeiculoNenhum ModeloAplicacaoControladorVeiculoNenhum
        {
            get;
        }

        /// <summary>
        /// The identity is rebuilt on every read from the base's application identity plus the
        /// fixed number 0 for this pairing.
        /// </summary>
        protected override IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo => new IdentidadeConfiguracaoAplicativo(this.IdentidadeAplicativo, 0);
    }
}
