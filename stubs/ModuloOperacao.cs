// Stand-in for the terminal's operation module: answers an application's session request with
// the session of the device that the program was started for.
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Operacao
{
    public class ModuloOperacao
    {
        public ModuloOperacao(Bus bus, IdentidadeDispositivo dispositivo)
        {
            bus.Handle<IdentidadeAplicativo, SessaoDoDispositivo>(aplicativo => new SessaoDoDispositivo(new IdentidadeSessaoDoDispositivo(dispositivo)));
        }
    }
}
