/*
 * Configuration of the sprayer application for an IsoBus spraying and a Guia vehicle controller.
 * The application's slot search creates it and compares its number with the one requested, so this
 * class answers a request for 9. The same two controller objects are stored in the base and again
 * under their concrete types.
 */
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;

using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    /// <summary>
    /// Pairs the IsoBus spraying controller with the Guia vehicle controller, and leaves both screen
    /// tasks to the base class.
    /// </summary>
    public class PulverizacaoIsoBusVeiculoGuia : ConfiguracaoSprayer
    {
        public PulverizacaoIsoBusVeiculoGuia(Bus bus, MessageDialog messageDialog, System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController, ModeloAplicacaoControladorPulverizacaoIsoBus pulverizacao, ModeloAplicacaoControladorVeiculoGuia veiculo) 
            : base(bus, messageDialog, synchronizationContext, navigationController, pulverizacao, veiculo)
        {
            // Kept again with their concrete types, so callers get the IsoBus and Guia models
            // without casting the base properties; both pairs refer to the same objects.
            this.ModeloAplicacaoControladorPulverizacaoIsoBus = pulverizacao;
            this.ModeloAplicacaoControladorVeiculoGuia = veiculo;
        }

        public ModeloAplicacaoControladorPulverizacaoIsoBus ModeloAplicacaoControladorPulverizacaoIsoBus
        {
            get;
        }

        /// <summary>
        /// The identity override below builds a new value on each read; as a record struct it
        /// compares equal each time.
        /// </summary>
        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia
        {
            get;
        }

        /// <summary>
        /// Configuration number 9 for this pairing.
        /// </summary>
        protected override IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo => new IdentidadeConfiguracaoAplicativo(this.IdentidadeAplicativo, 9);
    }
}
