/*
 * Drives the sprayer application through Program.CriarAplicativo and Program.Main against the stub
 * registry, with console output sent to a StringWriter. This lets the assertions read the
 * navigation log, which holds "Push <type> <input>" and "Pop <type>" lines, and the dialog text.
 * Most tests start the application for a device number and then look at the top of the navigation
 * stack to see which configuration pair or setup screen was opened. xUnit builds a new instance of
 * the class for each test, so each test starts with an empty stack and an empty writer.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSprayer.DispositivosAplicativo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;
using Xunit;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer.Testes
{
    // Devices as in stubs/cadastro.txt. One class, so that the tests, which capture the console,
    // run one at a time.
    public class AplicativoSprayerTestes
    {
        /// <summary>
        /// Shared by the application under test and the assertions; the stub stack logs every push
        /// and pop to the console.
        /// </summary>
        private readonly NavigationController navegacao = new NavigationController();
        private readonly StringWriter console = new StringWriter();

        public AplicativoSprayerTestes()
        {
            // Console.SetOut swaps the process-wide writer, so anything written to Console from
            // here on, including the stub dialog, lands in this.console.
            Console.SetOut(this.console);
        }

        /// <summary>
        /// The stub PushAsync awaits the model's RunAsync, so once this returns, the run is
        /// finished and navegacao.Current holds whatever the application pushed on top of itself.
        /// </summary>
        private async Task<AplicativoSprayer> Iniciar(int dispositivo)
        {
            var apresentacao = Program.CriarAplicativo(new IdentidadeDispositivo(dispositivo), this.navegacao);
            await this.navegacao.PushAsync(apresentacao, default);
            return apresentacao.Model;
        }

        [Fact]
        public async Task DispositivoComPadraoAbreOParComASessaoEORegistro()
        {
            // This builds the application without Iniciar so that the PropertyChanged handler is
            // attached before the run starts.
            var apresentacao = Program.CriarAplicativo(new IdentidadeDispositivo(108), this.navegacao);
            var alteracoes = 0;
            // Only notifications for DispositivoAplicativo add 1; any other property name adds 0.
            apresentacao.Model.PropertyChanged += (_, e) => alteracoes += e.PropertyName == nameof(AplicativoSprayer.DispositivoAplicativo) ? 1 : 0;

            await this.navegacao.PushAsync(apresentacao, default);

            Assert.Equal(new IdentidadeDispositivo(108), apresentacao.Model.SessaoDoDispositivo.Identidade.IdentidadeDispositivo);
            // Because the stub logs the pushed model's type followed by its input, this line shows
            // that the pair was pushed with the session as its input.
            Assert.Contains($"Push PulverizacaoPonteHVeiculoGuia {apresentacao.Model.SessaoDoDispositivo}", this.console.ToString());
            Assert.Equal(8, apresentacao.Model.DispositivoAplicativo.ConfiguracaoPadrao.Valor);
            // Exactly one notification means the record was assigned once during the run.
            Assert.Equal(1, alteracoes);
        }

        [Fact]
        public async Task DispositivoNaoCadastradoMostraOAvisoEOProgramaTermina()
        {
            // Were the application not popped, the program would read "voltar" and pop an empty stack.
            Console.SetIn(new StringReader("voltar\n"));

            // Device 999 is not registered, so the registry stub answers with a warning, which the
            // dialog stub prints as "[level] title: message".
            await Program.Main(new[] { "999" });

            Assert.Contains("[error] Dispositivo Aplicativo Nao Dadastrado: Dispositivo 999 nao cadastrado", this.console.ToString());
        }

        /// <summary>
        /// Each row gives a device and the configuration number that the failure message is
        /// expected to name; for device 200 that number is 0.
        /// </summary>
        [Theory]
        [InlineData(200, 0)]
        [InlineData(102, 2)]
        [InlineData(107, 7)]
        public async Task NumeroSemSlotEscreveAFalhaEOAplicativoFicaComORegistro(int dispositivo, int valor)
        {
            var aplicativo = await Iniciar(dispositivo);

            // The application is still on top, so no pair was pushed after the failure.
            Assert.Same(aplicativo, this.navegacao.Current);
            // The trailing space keeps a row such as 2 from matching a message about configuration
            // 20.
            Assert.Contains($"InvalidOperationException: Nenhuma configuracao {valor} ", this.console.ToString());
            var identidade = new IdentidadeDispositivo(dispositivo);
            // The device is passed as both identities. The registry stub keeps the record it
            // created or loaded, so asking again returns that same object, and Assert.Same shows
            // that the application kept it despite the failure.
            var resultado = await RepositorioDispositivoAplicativoSprayer.ObterOuInicializar(aplicativo.Bus, identidade, identidade);
            Assert.True(resultado.TryGetValue(out var registro, out _));
            Assert.Same(registro, aplicativo.DispositivoAplicativo);
        }

        /// <summary>
        /// Devices 101 and 103 to 105 give Nenhum vehicle pairs; 106 and 108 to 110 give Guia ones.
        /// </summary>
        [Theory]
        [InlineData(103, typeof(PulverizacaoPonteHVeiculoNenhum))]
        [InlineData(104, typeof(PulverizacaoIsoBusVeiculoNenhum))]
        [InlineData(105, typeof(PulverizacaoTransistorVeiculoNenhum))]
        [InlineData(101, typeof(PulverizacaoSimuladoVeiculoNenhum))]
        [InlineData(108, typeof(PulverizacaoPonteHVeiculoGuia))]
        [InlineData(109, typeof(PulverizacaoIsoBusVeiculoGuia))]
        [InlineData(110, typeof(PulverizacaoTransistorVeiculoGuia))]
        [InlineData(106, typeof(PulverizacaoSimuladoVeiculoGuia))]
        public async Task CadaSlotAbrePeloSeuNumero(int dispositivo, Type par)
        {
            await Iniciar(dispositivo);

            Assert.IsType(par, this.navegacao.Current);
        }

        /// <summary>
        /// Device 103 opens PonteH with Nenhum and device 108 opens PonteH with Guia, so both rows
        /// expect the PonteH spraying screen.
        /// </summary>
        [Theory]
        [InlineData(103)]
        [InlineData(108)]
        public async Task PulverizacaoAbreOSetupDoControladorEReusaATela(int dispositivo)
        {
            await Iniciar(dispositivo);
            var configuracao = (ConfiguracaoSprayer)this.navegacao.Current;

            await configuracao.ExibirConfiguracaoPulverizacao();
            var tela = Assert.IsType<ModeloApresentacaoConfiguracaoPulverizacao<ModeloAplicacaoControladorPulverizacaoPonteH>>(this.navegacao.Current);
            // The spraying controller is expected to control device 1.
            Assert.Equal(new IdentidadeDispositivoControlando(1), tela.IdentidadeDispositivoControlando);
            // The stub Pop only removes the screen and does not dispose it, so the pair can push
            // the same instance again.
            this.navegacao.Pop();
            await configuracao.ExibirConfiguracaoPulverizacao();

            // The second request pushed the screen kept from the first request, not a new one.
            Assert.Same(tela, this.navegacao.Current);
        }

        [Theory]
        [InlineData(103, typeof(ModeloApresentacaoConfiguracaoVeiculo<ModeloAplicacaoControladorVeiculoNenhum>))]
        [InlineData(108, typeof(ModeloApresentacaoConfiguracaoVeiculo<ModeloAplicacaoControladorVeiculoGuia>))]
        public async Task VeiculoAbreOSetupDoControladorDoVeiculo(int dispositivo, Type tela)
        {
            await Iniciar(dispositivo);

            await ((ConfiguracaoSprayer)this.navegacao.Current).ExibirConfiguracaoVeiculo();

            Assert.IsType(tela, this.navegacao.Current);
            // The screen type differs per row, so dynamic reads the property; the vehicle
            // controller is expected to control device 2.
            Assert.Equal(new IdentidadeDispositivoControlando(2), ((dynamic)this.navegacao.Current).IdentidadeDispositivoControlando);
        }

        [Fact]
        public async Task ParSemTelasDeSetupNaoAbreNada()
        {
            // Device 104 opens IsoBus with Nenhum, a pair without setup screens.
            var aplicativo = await Iniciar(104);
            var configuracao = (ConfiguracaoSprayer)this.navegacao.Current;
            // This second pair is built by hand and never pushed; it shares the stack, so any
            // screen it opened would appear on top.
            var semRetorno = new PulverizacaoSemRetornoCalibradoVeiculoGuia(aplicativo.Bus, aplicativo.MessageDialog, SynchronizationContext.Current, this.navegacao,
                new ModeloAplicacaoControladorPulverizacaoSemRetornoCalibrado(new IdentidadeDispositivoControlando(1)), new ModeloAplicacaoControladorVeiculoGuia(new IdentidadeDispositivoControlando(2)));

            foreach (var par in new[] { configuracao, semRetorno })
            {
                await par.ExibirConfiguracaoPulverizacao();
                await par.ExibirConfiguracaoVeiculo();
            }

            // The 104 pair is still on top, so none of the four calls pushed anything.
            Assert.Same(configuracao, this.navegacao.Current);
        }

        [Fact]
        public async Task DescartarOAplicativoDescartaAConfiguracaoEAsTelasAbertas()
        {
            var aplicativo = await Iniciar(108);
            var configuracao = (ConfiguracaoSprayer)this.navegacao.Current;
            await configuracao.ExibirConfiguracaoPulverizacao();
            // The cast works for any setup screen whose input is a controlling-device identity.
            var tela = (ModelBase<IdentidadeDispositivoControlando>)this.navegacao.Current;

            // The screen is still on the stack, which disposes nothing, so both flags must come
            // from the application's own disposal.
            aplicativo.Dispose();

            Assert.True(configuracao.IsDisposed);
            Assert.True(tela.IsDisposed);
        }

        [Fact]
        public async Task ProgramaLeOsComandosAteNaoRestarTela()
        {
            // The last "voltar" would pop an empty stack if the program went on reading.
            Console.SetIn(new StringReader("pulverizacao\nvoltar\nveiculo\nvoltar\nvoltar\nvoltar\nvoltar\n"));

            // The input script runs as follows: pulverizacao pushes a screen and voltar pops it;
            // veiculo pushes a screen and voltar pops it; the next voltar pops the pair and the
            // one after it pops the application, leaving the stack empty with one line unread.
            await Program.Main(new[] { "108" });

            var saida = this.console.ToString();
            Assert.Contains("Push ModeloApresentacaoConfiguracaoPulverizacao<", saida);
            Assert.Contains("Push ModeloApresentacaoConfiguracaoVeiculo<", saida);
            // The application has to be the last model popped.
            Assert.EndsWith("Pop AplicativoSprayer" + Environment.NewLine, saida);
        }
    }
}
