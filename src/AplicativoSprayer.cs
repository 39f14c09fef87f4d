/*
 * Abstract presentation model for the sprayer application. It routes eight presenter factories
 * into the base model's configuration slots and leaves every other slot empty. When a run starts,
 * it loads or creates the application device record for the current device session over the bus
 * and publishes it through a change-notifying property. It then applies that record's default
 * configuration. If loading fails, the user sees an error and the screen goes back. If applying
 * the configuration fails, the error is reported and the screen stays open.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Threading;
using Solribex;
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.DispositivosAplicativo;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSprayer.Aplicativos;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSprayer.DispositivosAplicativo;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.DispositivosAplicativo;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    /// <summary>
    /// Each of the first eight type slots must derive from a specific sprayer configuration type,
    /// one per driver kind and vehicle combination. All remaining slots are fixed to
    /// ModeloApresentacaoConfiguracaoNulo.
    /// </summary>
    public abstract class AplicativoSprayer<TConfig0, TConfig1, TConfig2, TConfig3, TConfig4, 
    TConfig5, TConfig6, TConfig7> : ModeloApresentacaoAplicativo<TConfig0, TConfig1, TConfig2, 
    TConfig3, TConfig4, TConfig5, TConfig6, TConfig7, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo, 
    ModeloApresentacaoConfiguracaoNulo, ModeloApresentacaoConfiguracaoNulo> where TConfig0 : PulverizacaoPonteHVeiculoNenhum where 
    TConfig1 : PulverizacaoIsoBusVeiculoNenhum where TConfig2 : PulverizacaoTransistorVeiculoNenhum 
    where TConfig3 : PulverizacaoSimuladoVeiculoNenhum where TConfig4 : PulverizacaoPonteHVeiculoGuia 
    where TConfig5 : PulverizacaoIsoBusVeiculoGuia where TConfig6 : 
    PulverizacaoTransistorVeiculoGuia where TConfig7 : PulverizacaoSimuladoVeiculoGuia
    {
        // Factories are passed to the base in the same order as TConfig0 to TConfig7. The trailing
        // nulls fill the slots typed ModeloApresentacaoConfiguracaoNulo.
        protected AplicativoSprayer(Bus bus, MessageDialog messageDialog, NavigationController
        navigationController, SynchronizationContext synchronizationContext,
        Factory<PresenterBase<TConfig0, SessaoDoDispositivo, Void>> fabrica0,
        Factory<PresenterBase<TConfig1, SessaoDoDispositivo, Void>> fabrica1,
        Factory<PresenterBase<TConfig2, SessaoDoDispositivo, Void>> fabrica2,
        Factory<PresenterBase<TConfig3, SessaoDoDispositivo, Void>> fabrica3,
        Factory<PresenterBase<TConfig4, SessaoDoDispositivo, Void>> fabrica4,
        Factory<PresenterBase<TConfig5, SessaoDoDispositivo, Void>> fabrica5,
        Factory<PresenterBase<TConfig6, SessaoDoDispositivo, Void>> fabrica6,
        Factory<PresenterBase<TConfig7, SessaoDoDispositivo, Void>> fabrica7) : base(bus,
        messageDialog, synchronizationContext, navigationController, fabrica0, fabrica1,
        fabrica2, fabrica3, fabrica4, fabrica5, fabrica6, fabrica7, null, null, null, null,
        null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
        null, null, null, null)
        {
            // An empty record is set so the property is not null before the run loads the real
            // one. Going through the setter also raises a change notification.
            DispositivoAplicativo = new DispositivoAplicativo<ParametrosAplicativoSprayer>();
        }
        public override IdentidadeAplicativo IdentidadeAplicativo => Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.
        Aplicativos.FabricaIdentidadeAplicativo.Sprayer;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DispositivoAplicativo<ParametrosAplicativoSprayer> _dispositivoAplicativo;
        public DispositivoAplicativo<ParametrosAplicativoSprayer> DispositivoAplicativo
        {
            get => _dispositivoAplicativo;
            private set
            {
                // Assigning a value that compares equal with == returns early, so no redundant
                // change notification is raised.
                if (DispositivoAplicativo == value)
                    return;
                _dispositivoAplicativo = value;
                OnPropertyChanged(nameof(DispositivoAplicativo));
            }
        }
        // Order matters here: base start-up runs first, then the record is loaded, then its
        // default configuration is applied.
        protected override async Task OnRunStarting(Void input)
        {
            await base.OnRunStarting(input).WithSync();
            // The device identity from the current session is passed as both arguments.
            var resultado = await RepositorioDispositivoAplicativoSprayer.ObterOuInicializar(
            Bus, SessaoDoDispositivo.Identidade.IdentidadeDispositivo,
            SessaoDoDispositivo.Identidade.IdentidadeDispositivo).WithSync();
            // A failed lookup yields a warning instead of a record; its text becomes the dialog
            // body.
            if (!resultado.TryGetValue(out var dispositivoAplicativo,
            out var aviso))
            {
                await MessageDialog.ShowAsync("Dispositivo Aplicativo Nao Dadastrado",
                aviso.ToString(), EventLevel.error).WithSync();
                // Returns right after navigating back, so no configuration is applied while only
                // the empty placeholder record is held.
                this.VoltarComBackButtonPress();
                return;
            }
            // Must be assigned before the next step, which reads the default configuration through
            // this property; otherwise it would read the placeholder.
            DispositivoAplicativo = dispositivoAplicativo;
            try
            {
                // A failure while applying the default configuration is written to the console
                // and shown to the user; the screen stays open with the record loaded.
                await this.InicializarConfiguracao(DispositivoAplicativo.ConfiguracaoPadrao.
                Valor).WithSync();
            }
            catch (Exception ex)
            {
                // The console receives the full exception text including the stack trace, while
                // the dialog shows only the message.
                await Console.Out.WriteLineAsync(ex.ToString());
                await MessageDialog.ShowAsync("Configuracao Padrao Nao Aplicada",
                ex.Message, EventLevel.error).WithSync();
            }
        }
    }
}
