using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos
{
    /// <summary>
    /// A configuration of an application, run with the device's session. The number of its
    /// identity picks it out among the application's slots.
    /// </summary>
    public abstract class ModeloApresentacaoConfiguracao : ModelBase<SessaoDoDispositivo>
    {
        protected abstract IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo
        {
            get;
        }

        public int ValorConfiguracao => this.IdentidadeConfiguracaoAplicativo.Valor;
    }

    /// <summary>
    /// The type of an empty slot; never created.
    /// </summary>
    public abstract class ModeloApresentacaoConfiguracaoNulo : ModeloApresentacaoConfiguracao
    {
    }
}
