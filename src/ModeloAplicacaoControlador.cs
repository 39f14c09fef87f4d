using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;

namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    /// <summary>
    /// The application's model of a controller, known by the device it is controlling.
    /// </summary>
    public abstract class ModeloAplicacaoControlador
    {
        protected ModeloAplicacaoControlador(IdentidadeDispositivoControlando identidade)
        {
            this.Identidade = identidade;
        }

        public IdentidadeDispositivoControlando Identidade
        {
            get;
        }
    }
}
