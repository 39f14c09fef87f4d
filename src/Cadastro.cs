using System.Threading.Tasks;

using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.DispositivosAplicativo;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSprayer.Aplicativos;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.DispositivosAplicativo;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Aplicativos
{
    public static class FabricaIdentidadeAplicativo
    {
        public static IdentidadeAplicativo Sprayer { get; } = new IdentidadeAplicativo(nameof(Sprayer));
    }
}

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.DispositivosAplicativo
{
    /// <summary>
    /// A device's record for one application; a new one has no default configuration (number 0).
    /// </summary>
    public class DispositivoAplicativo<TParametros>
    {
        public DispositivoAplicativo(IdentidadeConfiguracaoAplicativo configuracaoPadrao = default)
        {
            this.ConfiguracaoPadrao = configuracaoPadrao;
        }

        public IdentidadeConfiguracaoAplicativo ConfiguracaoPadrao
        {
            get;
        }
    }
}

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSprayer.Aplicativos
{
    public class ParametrosAplicativoSprayer
    {
    }
}

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSprayer.DispositivosAplicativo
{
    public static class RepositorioDispositivoAplicativoSprayer
    {
        /// <summary>
        /// Asks the registry over the bus: a warning when dispositivo is not registered, else the
        /// sprayer record of dispositivoAplicativo, initialized empty on the first request.
        /// </summary>
        public static Task<Result<DispositivoAplicativo<ParametrosAplicativoSprayer>>> ObterOuInicializar(Bus bus, IdentidadeDispositivo dispositivo, IdentidadeDispositivo dispositivoAplicativo)
        {
            return bus.RequestAsync<Result<DispositivoAplicativo<ParametrosAplicativoSprayer>>>(new ObterOuInicializarDispositivoAplicativo(dispositivo, dispositivoAplicativo));
        }
    }
}
