/*
 * Pairs the SemRetornoCalibrado spray controller with the Nenhum vehicle controller under
 * ConfiguracaoSprayer as configuration 2. The constructor forwards both controllers to the base
 * and keeps typed get-only references to them. Unlike the Guia variant, it does not override the
 * display tasks, so the base class's behaviour for those tasks applies.
 */
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;
using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    public class PulverizacaoSemRetornoCalibradoVeiculoNenhum : ConfiguracaoSprayer
    {
        public PulverizacaoSemRetornoCalibradoVeiculoNenhum(Bus bus, MessageDialog messageDialog, System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController, ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado pulverizacao, ModeloAplicacaoControladorVeiculoNenhum veiculo) 
            : base(bus, messageDialog, synchronizationContext, navigationController, pulverizacao, veiculo)
        {
            this.ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado = pulverizacao;
            this.ModeloAplicacaoControladorVeiculoNenhum = veiculo;
        }
        
        public ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado
        {
            get;
        }

        public ModeloAplicacaoControladorVeiculoNenhum ModeloAplicacaoControladorVeiculoNenhum
        {
            get;
        }

        /// <summary>
        /// Number 2 distinguishes this pairing from SemRetornoCalibrado with Guia, which uses 7.
        /// </summary>
        protected override IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo => new IdentidadeConfiguracaoAplicativo(this.IdentidadeAplicativo, 2);
    }
}
