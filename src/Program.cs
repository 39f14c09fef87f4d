/*
 * Starts the sprayer application for a device number taken from the command line and drives it
 * from typed commands. CriarAplicativo builds a new bus, creates the registry module with a file
 * beside the executable and the operation module for the device, and wraps AplicativoSprayer in a
 * presenter. AplicativoSprayer hands its base eight factories, each building one controller
 * pairing. Main pushes the application, then loops reading lines from standard input.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Cadastro;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Maquina.Operacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    /// <summary>
    /// The sprayer application with its eight slots closed; the spraying controller is controlling
    /// device 1, the vehicle controller device 2.
    /// </summary>
    public sealed class AplicativoSprayer : AplicativoSprayer<PulverizacaoPonteHVeiculoNenhum, PulverizacaoIsoBusVeiculoNenhum,
        PulverizacaoTransistorVeiculoNenhum, PulverizacaoSimuladoVeiculoNenhum, PulverizacaoPonteHVeiculoGuia,
        PulverizacaoIsoBusVeiculoGuia, PulverizacaoTransistorVeiculoGuia, PulverizacaoSimuladoVeiculoGuia>
    {
        /// <summary>
        /// Both identities are static and shared by all eight pairings; each creation still makes
        /// new controller models, but every one carries the same identity value.
        /// </summary>
        private static readonly IdentidadeDispositivoControlando ControladorPulverizacao = new IdentidadeDispositivoControlando(1);
        private static readonly IdentidadeDispositivoControlando ControladorVeiculo = new IdentidadeDispositivoControlando(2);

        /// <summary>
        /// Each factory captures the constructor's arguments, so every configuration it creates
        /// shares this screen's bus, dialog, navigation controller and synchronization context.
        /// Only the PonteH pairings also get two screen factories, one for the spraying and one for
        /// the vehicle setup screen, each fixed to its controller type.
        /// </summary>
        public AplicativoSprayer(Bus bus, MessageDialog messageDialog, NavigationController navigationController, SynchronizationContext synchronizationContext)
            : base(bus, messageDialog, navigationController, synchronizationContext,
                  Fabrica(() => new PulverizacaoPonteHVeiculoNenhum(bus, messageDialog, synchronizationContext, navigationController,
                      new ModeloAplicacaoControladorPulverizacaoPonteH(ControladorPulverizacao), new ModeloAplicacaoControladorVeiculoNenhum(ControladorVeiculo),
                      FabricaTela<ModeloApresentacaoConfiguracaoPulverizacao<ModeloAplicacaoControladorPulverizacaoPonteH>>(),
                      FabricaTela<ModeloApresentacaoConfiguracaoVeiculo<ModeloAplicacaoControladorVeiculoNenhum>>())),
                  Fabrica(() => new PulverizacaoIsoBusVeiculoNenhum(bus, messageDialog, synchronizationContext, navigationController,
                      new ModeloAplicacaoControladorPulverizacaoIsoBus(ControladorPulverizacao), new ModeloAplicacaoControladorVeiculoNenhum(ControladorVeiculo))),
                  Fabrica(() => new PulverizacaoTransistorVeiculoNenhum(bus, messageDialog, synchronizationContext, navigationController,
                      new ModeloAplicacaoControladorPulverizacaoTransistor(ControladorPulverizacao), new ModeloAplicacaoControladorVeiculoNenhum(ControladorVeiculo))),
                  Fabrica(() => new PulverizacaoSimuladoVeiculoNenhum(bus, messageDialog, synchronizationContext, navigationController,
                      new ModeloAplicacaoControladorPulverizacaoSimulado(ControladorPulverizacao), new ModeloAplicacaoControladorVeiculoNenhum(ControladorVeiculo))),
                  Fabrica(() => new PulverizacaoPonteHVeiculoGuia(bus, messageDialog, synchronizationContext, navigationController,
                      new ModeloAplicacaoControladorPulverizacaoPonteH(ControladorPulverizacao), new ModeloAplicacaoControladorVeiculoGuia(ControladorVeiculo),
                      FabricaTela<ModeloApresentacaoConfiguracaoPulverizacao<ModeloAplicacaoControladorPulverizacaoPonteH>>(),
                      FabricaTela<ModeloApresentacaoConfiguracaoVeiculo<ModeloAplicacaoControladorVeiculoGuia>>())),
                  Fabrica(() => new PulverizacaoIsoBusVeiculoGuia(bus, messageDialog, synchronizationContext, navigationController,
                      new ModeloAplicacaoControladorPulverizacaoIsoBus(ControladorPulverizacao), new ModeloAplicacaoControladorVeiculoGuia(ControladorVeiculo))),
                  Fabrica(() => new PulverizacaoTransistorVeiculoGuia(bus, messageDialog, synchronizationContext, navigationController,
                      new ModeloAplicacaoControladorPulverizacaoTransistor(ControladorPulverizacao), new ModeloAplicacaoControladorVeiculoGuia(ControladorVeiculo))),
                  Fabrica(() => new PulverizacaoSimuladoVeiculoGuia(bus, messageDialog, synchronizationContext, navigationController,
                      new ModeloAplicacaoControladorPulverizacaoSimulado(ControladorPulverizacao), new ModeloAplicacaoControladorVeiculoGuia(ControladorVeiculo))))
        {
        }

        /// <summary>
        /// The lambda calls criar each time it runs, so each created presenter wraps a new
        /// configuration with new controller models rather than a shared one.
        /// </summary>
        private static Factory<PresenterBase<TConfig, SessaoDoDispositivo, Void>> Fabrica<TConfig>(Func<TConfig> criar)
            where TConfig : ModeloApresentacaoConfiguracao
        {
            return new Factory<PresenterBase<TConfig, SessaoDoDispositivo, Void>>(() => new PresenterBase<TConfig, SessaoDoDispositivo, Void>(criar()));
        }

        private static Factory<PresenterBase<TTela, IdentidadeDispositivoControlando, Void>> FabricaTela<TTela>()
            where TTela : ModelBase<IdentidadeDispositivoControlando>, new()
        {
            // TTela needs a parameterless constructor; the screen receives its controller identity
            // later, as its run input.
            return new Factory<PresenterBase<TTela, IdentidadeDispositivoControlando, Void>>(() => new PresenterBase<TTela, IdentidadeDispositivoControlando, Void>(new TTela()));
        }
    }

    /// <summary>
    /// Starts the application for the device given on the command line, then runs typed commands,
    /// one a line, until the end of input or until no screen is left.
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var navigationController = new NavigationController();
            // args[0] must exist and parse as an int, or Main fails here before anything is shown;
            // the using disposes the application presenter when Main returns.
            using var aplicativo = CriarAplicativo(new IdentidadeDispositivo(int.Parse(args[0])), navigationController);
            // The application takes no input, so default is passed.
            await navigationController.PushAsync(aplicativo, default).WithSync();

            string comando;
            // The loop ends at end of input, when ReadLine returns null, or as soon as the
            // navigation controller has nothing current, e.g. after enough voltar commands to pop
            // every entry.
            while (navigationController.Current != null && (comando = Console.ReadLine()) != null)
            {
                // The pulverizacao and veiculo commands act only when the current entry is a
                // ConfiguracaoSprayer; otherwise, and for any unknown line, the line is ignored.
                var configuracao = navigationController.Current as ConfiguracaoSprayer;
                // voltar pops one entry through the application model, whatever is current.
                if (comando == "voltar")
                    aplicativo.Model.VoltarComBackButtonPress();
                else if (comando == "pulverizacao" && configuracao != null)
                    await configuracao.ExibirConfiguracaoPulverizacao().WithSync();
                else if (comando == "veiculo" && configuracao != null)
                    await configuracao.ExibirConfiguracaoVeiculo().WithSync();
            }
        }

        /// <summary>
        /// The application on a new bus, with the registry and operation modules answering on it.
        /// </summary>
        public static PresenterBase<AplicativoSprayer, Void, Void> CriarAplicativo(IdentidadeDispositivo dispositivo, NavigationController navigationController)
        {
            var bus = new Bus();
            // The registry file is resolved against the executable's directory, not the working
            // directory.
            new ModuloCadastro(bus, Path.Combine(AppContext.BaseDirectory, "cadastro.txt"));
            // Both modules are created on the bus before the application, and no reference to them
            // is kept here.
            new ModuloOperacao(bus, dispositivo);
            // A fresh SynchronizationContext and MessageDialog are made for each application.
            return new PresenterBase<AplicativoSprayer, Void, Void>(new AplicativoSprayer(bus, new MessageDialog(), navigationController, new SynchronizationContext()));
        }
    }
}
