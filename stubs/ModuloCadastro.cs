// Stand-in for the terminal's registry (cadastro) module: answers on the bus the request that
// RepositorioDispositivoAplicativoSprayer.ObterOuInicializar sends, from stubs/cadastro.txt, one
// device a line: <device number> [<default configuration number>].
using System;
using System.Collections.Generic;
using System.IO;

using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Aplicativos;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.DispositivosAplicativo;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSprayer.Aplicativos;
using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.DispositivosAplicativo;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Cadastro
{
    public class ModuloCadastro
    {
        private readonly HashSet<IdentidadeDispositivo> cadastrados = new HashSet<IdentidadeDispositivo>();

        // A registered device without a default number has no record until it is first asked for.
        private readonly Dictionary<IdentidadeDispositivo, DispositivoAplicativo<ParametrosAplicativoSprayer>> registros = new Dictionary<IdentidadeDispositivo, DispositivoAplicativo<ParametrosAplicativoSprayer>>();

        public ModuloCadastro(Bus bus, string arquivo)
        {
            foreach (var linha in File.ReadAllLines(arquivo))
            {
                var campos = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var dispositivo = new IdentidadeDispositivo(int.Parse(campos[0]));
                this.cadastrados.Add(dispositivo);
                if (campos.Length > 1)
                    this.registros.Add(dispositivo, new DispositivoAplicativo<ParametrosAplicativoSprayer>(new IdentidadeConfiguracaoAplicativo(FabricaIdentidadeAplicativo.Sprayer, int.Parse(campos[1]))));
            }

            bus.Handle<ObterOuInicializarDispositivoAplicativo, Result<DispositivoAplicativo<ParametrosAplicativoSprayer>>>(this.ObterOuInicializar);
        }

        private Result<DispositivoAplicativo<ParametrosAplicativoSprayer>> ObterOuInicializar(ObterOuInicializarDispositivoAplicativo pedido)
        {
            if (!this.cadastrados.Contains(pedido.Dispositivo))
                return Result<DispositivoAplicativo<ParametrosAplicativoSprayer>>.Warning($"Dispositivo {pedido.Dispositivo.Valor} nao cadastrado");

            if (!this.registros.TryGetValue(pedido.DispositivoAplicativo, out var registro))
                this.registros.Add(pedido.DispositivoAplicativo, registro = new DispositivoAplicativo<ParametrosAplicativoSprayer>());

            return Result<DispositivoAplicativo<ParametrosAplicativoSprayer>>.Ok(registro);
        }
    }
}
