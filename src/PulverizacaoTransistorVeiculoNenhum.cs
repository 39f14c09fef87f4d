/*
 * Hands a Transistor spraying controller and a Nenhum vehicle controller to ConfiguracaoSprayer,
 * which does the screen work, and keeps the same two objects under their concrete types. Its only
 * behaviour of its own is the configuration identity, which it builds from the inherited
 * application identity each time it is read. In the tests, device 105 opens this pair.
 */
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;

using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    /// <summary>
    /// Pairs the Transistor spraying controller with the Nenhum vehicle controller, and leaves both screen
    /// tasks to the base class.
    /// </summary>
    public class PulverizacaoTransistorVeiculoNenhum : ConfiguracaoSprayer
    {
        /// <summary>
        /// Both controllers go to the base first and are then stored below, so the base and these
        /// properties refer to the same two instances.
        /// </summary>
        public PulverizacaoTransistorVeiculoNenhum(Bus bus, MessageDialog messageDialog, System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController, ModeloAplicacaoControladorPulverizacaoTransistor pulverizacao, ModeloAplicacaoControladorVeiculoNenhum veiculo) 
            : base(bus, messageDialog, synchronizationContext, navigationController, pulverizacao, veiculo)
        {
            this.ModeloAplicacaoControladorPulverizacaoTransistor = pulverizacao;
            this.ModeloAplicacaoControladorVeiculoNenhum = veiculo;
        }

        /// <summary>
        /// Get-only and set only in the constructor, so it cannot be replaced later; callers get
        /// the Transistor type without a cast.
        /// </summary>
        public ModeloAplicacaoControladorPulverizacaoTransistor ModeloAplicacaoControladorPulverizacaoTransistor
        {
            get;
        }

        /// <summary>
        /// Like the property above, this is fixed at construction and gives the vehicle controller
        /// as its concrete Nenhum type.
        /// </summary>
        public ModeloAplicacaoControladorVeiculoNenhum ModeloAplicacaoControladorVeiculoNenhum
        {
            get;
        }

        /// <summary>
        /// Configuration number 5 for this pairing.
        /// </summary>
        protected override IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo => new IdentidadeConfiguracaoAplicativo(this.IdentidadeAplicativo, 5);
    }
}
