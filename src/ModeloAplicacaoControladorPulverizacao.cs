/*
 * Models the kinds of spraying controller: an abstract base that adds nothing to the controller
 * identity, and six concrete kinds that only forward that identity. The kind is carried by the
 * type alone, so other code chooses by type, as the pairing constructors and the generic setup
 * screen do through their parameter types.
 */
using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao
{
    public abstract class ModeloAplicacaoControladorPulverizacao : ModeloAplicacaoControlador
    {
        /// <summary>
        /// Protected, so a spraying model can only be created as one of the concrete kinds below.
        /// </summary>
        protected ModeloAplicacaoControladorPulverizacao(IdentidadeDispositivoControlando identidade) : base(identidade) { }
    }

    /// <summary>
    /// Two models of different kinds built with the same identity differ only in their runtime
    /// type; nothing else is stored.
    /// </summary>
    public class ModeloAplicacaoControladorPulverizacaoNenhum : ModeloAplicacaoControladorPulverizacao
    {
        public ModeloAplicacaoControladorPulverizacaoNenhum(IdentidadeDispositivoControlando identidade) : base(identidade) { }
    }

    public class ModeloAplicacaoControladorPulverizacaoPonteH : ModeloAplicacaoControladorPulverizacao
    {
        public ModeloAplicacaoControladorPulverizacaoPonteH(IdentidadeDispositivoControlando identidade) : base(identidade) { }
    }

    public class ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado : ModeloAplicacaoControladorPulverizacao
    {
        public ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado(IdentidadeDispositivoControlando identidade) : base(identidade) { }
    }

    public class ModeloAplicacaoControladorPulverizacaoSimulado : ModeloAplicacaoControladorPulverizacao
    {
        public ModeloAplicacaoControladorPulverizacaoSimulado(IdentidadeDispositivoControlando identidade) : base(identidade) { }
    }

    public class ModeloAplicacaoControladorPulverizacaoIsoBus : ModeloAplicacaoControladorPulverizacao
    {
        public ModeloAplicacaoControladorPulverizacaoIsoBus(IdentidadeDispositivoControlando identidade) : base(identidade) { }
    }

    public class ModeloAplicacaoControladorPulverizacaoTransistor : ModeloAplicacaoControladorPulverizacao
    {
        public ModeloAplicacaoControladorPulverizacaoTransistor(IdentidadeDispositivoControlando identidade) : base(identidade) { }
    }
}
