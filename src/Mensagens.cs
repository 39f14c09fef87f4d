using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados
{
    public readonly record struct IdentidadeAplicativo(string Nome);
}

namespace Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados
{
    /// <summary>
    /// One of an application's configurations, by its number.
    /// </summary>
    public readonly record struct IdentidadeConfiguracaoAplicativo(IdentidadeAplicativo IdentidadeAplicativo, int Valor);
}

namespace Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados
{
    /// <summary>
    /// The device that a controller is controlling.
    /// </summary>
    public readonly record struct IdentidadeDispositivoControlando(int Valor);
}

namespace Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados
{
    public readonly record struct IdentidadeDispositivo(int Valor);

    public readonly record struct IdentidadeSessaoDoDispositivo(IdentidadeDispositivo IdentidadeDispositivo);

    public readonly record struct SessaoDoDispositivo(IdentidadeSessaoDoDispositivo Identidade);
}

namespace Solribex.Maquina.Mensagens.ModuloCapacidade.DispositivosAplicativo
{
    /// <summary>
    /// Asks the registry for the record of DispositivoAplicativo, once Dispositivo is registered.
    /// </summary>
    public readonly record struct ObterOuInicializarDispositivoAplicativo(IdentidadeDispositivo Dispositivo, IdentidadeDispositivo DispositivoAplicativo);
}
