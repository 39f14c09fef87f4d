/*
 * Configuration of the sprayer application for an IsoBus spraying and a Nenhum vehicle controller.
 * When the application searches its slots, it creates this class and compares its number with the
 * one requested, so this class answers a request for 4. The two controller objects are stored in
 * the base and again under their concrete types.
 */
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;

using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    /// <summary>
    /// Pairs the IsoBus spraying controller with the Nenhum vehicle controller, and leaves both screen
    /// tasks to the base class.
    /// </summary>
    public class PulverizacaoIsoBusVeiculoNenhum : ConfiguracaoSprayer
    {
        public PulverizacaoIsoBusVeiculoNenhum(Bus bus, MessageDialog messageDialog, System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController, ModeloAplicacaoControladorPulverizacaoIsoBus pulverizacao, ModeloAplicacaoControladorVeiculoNenhum veiculo) 
            : base(bus, messageDialog, synchronizationContext, navigationController, pulverizacao, veiculo)
        {
            // Kept again with their concrete types, so callers get the IsoBus and Nenhum models
            // without casting the base properties; both pairs refer to the same objects.
            this.ModeloAplicacaoControladorPulverizacaoIsoBus = pulverizacao;
            this.ModeloAplicacaoControladorVeiculoNenhum = veiculo;
        }

        public ModeloAplicacaoControladorPulverizacaoIsoBus ModeloAplicacaoControladorPulverizacaoIsoBus
        {
            get;
        }

        /// <summary>
        /// The identity override below builds a new value on each read; as a record struct it
        /// compares equal each time.
        /// </summary>
        public ModeloAplicacaoControladorVeiculoNenhum ModeloAplicacaoControladorVeiculoNenhum
        {
            get;
        }

        /// <summary>
        /// Configuration number 4 for this pairing.
        /// </summary>
        protected override IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo => new IdentidadeConfiguracaoAplicativo(this.IdentidadeAplicativo, 4);
    }
}
