using System.Threading.Tasks;

using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao
{
    /// <summary>
    /// The setup screen of a spraying controller; it keeps the identity of the controller it was
    /// opened for.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoPulverizacao<TControlador> : ModelBase<IdentidadeDispositivoControlando>
        where TControlador : ModeloAplicacaoControladorPulverizacao
    {
        public IdentidadeDispositivoControlando IdentidadeDispositivoControlando
        {
            get;
            private set;
        }

        protected override Task OnRunStarting(IdentidadeDispositivoControlando input)
        {
            this.IdentidadeDispositivoControlando = input;
            return Task.CompletedTask;
        }
    }
}
