/*
 * Pairs the PonteH spray controller with the Guia vehicle controller under ConfiguracaoSprayer as
 * configuration 8, and supplies the screens for configuring each. Two injected factories build a
 * spray presenter and a vehicle presenter. Each presenter is created the first time its display
 * task runs, kept in a field, and reused on later visits. It is pushed onto the navigation stack
 * with the matching controller's Identidade as its argument. Dispose releases the base first and
 * then any presenters that were created.
 */
using System;
using System.Threading.Tasks;

using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Presentation.View.UseCase;
using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    public class PulverizacaoPonteHVeiculoGuia : ConfiguracaoSprayer
    {
        /// <summary>
        /// Used only by TarefaExibirConfiguracaoPulverizacao, and only while the cached spray
        /// presenter is still null.
        /// </summary>
        private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoPulverizacao<ModeloAplicacaoControladorPulverizacaoPonteH>, IdentidadeDispositivoControlando, Solribex.Void>> fabricaConfiguracaoPulverizacao;
        private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoVeiculo<ModeloAplicacaoControladorVeiculoGuia>, IdentidadeDispositivoControlando, Solribex.Void>> fabricaConfiguracaoVeiculo;
        /// <summary>
        /// Null until the spray screen is first shown. After that, the same instance is pushed on
        /// every visit and is released in Dispose.
        /// </summary>
        private PresenterBase<ModeloApresentacaoConfiguracaoPulverizacao<ModeloAplicacaoControladorPulverizacaoPonteH>, IdentidadeDispositivoControlando, Solribex.Void> apresentacaoConfiguracaoPulverizacao;
        private PresenterBase<ModeloApresentacaoConfiguracaoVeiculo<ModeloAplicacaoControladorVeiculoGuia>, IdentidadeDispositivoControlando, Solribex.Void> apresentacaoConfiguracaoVeiculo;

        public PulverizacaoPonteHVeiculoGuia(Bus bus, MessageDialog messageDialog, System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController,
                                             ModeloAplicacaoControladorPulverizacaoPonteH pulverizacao, ModeloAplicacaoControladorVeiculoGuia veiculo,
                                             Factory<PresenterBase<ModeloApresentacaoConfiguracaoPulverizacao<ModeloAplicacaoControladorPulverizacaoPonteH>, IdentidadeDispositivoControlando, Solribex.Void>> fabricaConfiguracaoPulverizacao,
                                             Factory<PresenterBase<ModeloApresentacaoConfiguracaoVeiculo<ModeloAplicacaoControladorVeiculoGuia>, IdentidadeDispositivoControlando, Solribex.Void>> fabricaConfiguracaoVeiculo)
            : base(bus, messageDialog, synchronizationContext, navigationController, pulverizacao, veiculo)
        {
            this.ModeloAplicacaoControladorPulverizacaoPonteH = pulverizacao;
            this.ModeloAplicacaoControladorVeiculoGuia = veiculo;

            this.fabricaConfiguracaoPulverizacao = fabricaConfiguracaoPulverizacao;
            this.fabricaConfiguracaoVeiculo = fabricaConfiguracaoVeiculo;
        }

        public ModeloAplicacaoControladorPulverizacaoPonteH ModeloAplicacaoControladorPulverizacaoPonteH
        {
            get;
        }

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia
        {
            get;
        }

        /// <summary>
        /// Configuration number 8; the other pairings in this folder use 0, 1, 2, 3, 4, 5, 6, 7, 9
        /// and 10.
        /// </summary>
        protected override IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo => new IdentidadeConfiguracaoAplicativo(this.IdentidadeAplicativo, 8);

        protected override void Dispose(bool disposing)
        {
            // The base is disposed before the presenters. A presenter that was never created is
            // null, so the null-conditional call skips it, and the as-cast also skips one that
            // does not implement IDisposable.
            base.Dispose(disposing);

            (this.apresentacaoConfiguracaoPulverizacao as IDisposable)?.Dispose();
            (this.apresentacaoConfiguracaoVeiculo as IDisposable)?.Dispose();
        }

        protected override async Task TarefaExibirConfiguracaoPulverizacao()
        {
            // Lazy creation: the first call builds the presenter and later calls reuse it.
            // Whatever state the screen holds therefore carries over between visits instead of
            // starting fresh.
            if (this.apresentacaoConfiguracaoPulverizacao is null)
                this.apresentacaoConfiguracaoPulverizacao = this.fabricaConfiguracaoPulverizacao.Create();

            // The PonteH controller's Identidade becomes the navigation argument, which matches
            // the presenter's IdentidadeDispositivoControlando parameter type.
            await this.NavigationController.PushAsync(this.apresentacaoConfiguracaoPulverizacao, this.ModeloAplicacaoControladorPulverizacaoPonteH.Identidade).WithSync();
        }

        protected override async Task TarefaExibirConfiguracaoVeiculo()
        {
            // Same create-once pattern as the spray screen, but it uses the vehicle factory and
            // cache.
            if (this.apresentacaoConfiguracaoVeiculo is null)
                this.apresentacaoConfiguracaoVeiculo = this.fabricaConfiguracaoVeiculo.Create();

            // The Guia controller's Identidade is passed, so the vehicle screen is tied to this
            // pairing's vehicle device.
            await this.NavigationController.PushAsync(this.apresentacaoConfiguracaoVeiculo, this.ModeloAplicacaoControladorVeiculoGuia.Identidade).WithSync();
        }
    }
}
