/*
 * Models the two kinds of vehicle controller, Nenhum and Guia, which differ only in type; each
 * stores just the identity of the device it controls.
 */
using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo
{
    public abstract class ModeloAplicacaoControladorVeiculo : ModeloAplicacaoControlador
    {
        /// <summary>
        /// Protected, so only the two kinds below are created.
        /// </summary>
        protected ModeloAplicacaoControladorVeiculo(IdentidadeDispositivoControlando identidade) : base(identidade) { }
    }

    public class ModeloAplicacaoControladorVeiculoNenhum : ModeloAplicacaoControladorVeiculo
    {
        public ModeloAplicacaoControladorVeiculoNenhum(IdentidadeDispositivoControlando identidade) : base(identidade) { }
    }

    public class ModeloAplicacaoControladorVeiculoGuia : ModeloAplicacaoControladorVeiculo
    {
        public ModeloAplicacaoControladorVeiculoGuia(IdentidadeDispositivoControlando identidade) : base(identidade) { }
    }
}
