/*
 * Pairs the PonteH spray controller with the Nenhum vehicle controller under ConfiguracaoSprayer
 * as configuration 3. Even with the Nenhum vehicle it offers both a spray and a vehicle
 * configuration screen. An injected factory builds each presenter on its first display and caches
 * it in a field, and later displays push that same presenter again. Navigation receives the
 * relevant controller's Identidade. Disposal runs the base cleanup and then releases any cached
 * presenters.
 */
using System;
using System.Threading.Tasks;

using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Presentation.View.UseCase;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.ConfiguracaoAplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer
{
    public class PulverizacaoPonteHVeiculoNenhum : ConfiguracaoSprayer
    {
        private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoPulverizacao<ModeloAplicacaoControladorPulverizacaoPonteH>, IdentidadeDispositivoControlando, Solribex.Void>> fabricaConfiguracaoPulverizacao;
        /// <summary>
        /// The generic argument is the Nenhum vehicle controller, so the vehicle screen it builds
        /// is typed to that controller rather than to Guia.
        /// </summary>
        private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoVeiculo<ModeloAplicacaoControladorVeiculoNenhum>, IdentidadeDispositivoControlando, Solribex.Void>> fabricaConfiguracaoVeiculo;
        /// <summary>
        /// Remains null until the first spray display, and is reused and finally disposed after
        /// that.
        /// </summary>
        private PresenterBase<ModeloApresentacaoConfiguracaoPulverizacao<ModeloAplicacaoControladorPulverizacaoPonteH>, IdentidadeDispositivoControlando, Solribex.Void> apresentacaoConfiguracaoPulverizacao;
        /// <summary>
        /// Filled on the first vehicle display. A screen that was never opened leaves it null,
        /// which Dispose tolerates.
        /// </summary>
        private PresenterBase<ModeloApresentacaoConfiguracaoVeiculo<ModeloAplicacaoControladorVeiculoNenhum>, IdentidadeDispositivoControlando, Solribex.Void> apresentacaoConfiguracaoVeiculo;

        public PulverizacaoPonteHVeiculoNenhum(Bus bus, MessageDialog messageDialog, System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController,
                                               ModeloAplicacaoControladorPulverizacaoPonteH pulverizacao, ModeloAplicacaoControladorVeiculoNenhum veiculo, 
                                               Factory<PresenterBase<ModeloApresentacaoConfiguracaoPulverizacao<ModeloAplicacaoControladorPulverizacaoPonteH>, IdentidadeDispositivoControlando, Solribex.Void>> fabricaConfiguracaoPulverizacao,
                                               Factory<PresenterBase<ModeloApresentacaoConfiguracaoVeiculo<ModeloAplicacaoControladorVeiculoNenhum>, IdentidadeDispositivoControlando, Solribex.Void>> fabricaConfiguracaoVeiculo)
            : base(bus, messageDialog, synchronizationContext, navigationController, pulverizacao, veiculo)
        {
            this.ModeloAplicacaoControladorPulverizacaoPonteH = pulverizacao;
            this.ModeloAplicacaoControladorVeiculoNenhum = veiculo;

            this.fabricaConfiguracaoPulverizacao = fabricaConfiguracaoPulverizacao;
            this.fabricaConfiguracaoVeiculo = fabricaConfiguracaoVeiculo;
        }

        public ModeloAplicacaoControladorPulverizacaoPonteH ModeloAplicacaoControladorPulverizacaoPonteH
        {
            get;
        }

        public ModeloAplicacaoControladorVeiculoNenhum ModeloAplicacaoControladorVeiculoNenhum
        {
            get;
        }

        /// <summary>
        /// Number 3 sets this pairing apart from the PonteH with Guia pairing, which uses 8.
        /// </summary>
        protected override IdentidadeConfiguracaoAplicativo IdentidadeConfiguracaoAplicativo => new IdentidadeConfiguracaoAplicativo(this.IdentidadeAplicativo, 3);

        protected override void Dispose(bool disposing)
        {
            // Base cleanup runs first. Each presenter is then disposed only if it was created and
            // implements IDisposable.
            base.Dispose(disposing);

            (this.apresentacaoConfiguracaoPulverizacao as IDisposable)?.Dispose();
            (this.apresentacaoConfiguracaoVeiculo as IDisposable)?.Dispose();
        }

        protected override async Task TarefaExibirConfiguracaoPulverizacao()
        {
            // The presenter is created only while the cache is empty, so repeated visits reuse one
            // instance.
            if (this.apresentacaoConfiguracaoPulverizacao is null)
                this.apresentacaoConfiguracaoPulverizacao = this.fabricaConfiguracaoPulverizacao.Create();

            // The argument is the PonteH controller's Identidade.
            await this.NavigationController.PushAsync(this.apresentacaoConfiguracaoPulverizacao, this.ModeloAplicacaoControladorPulverizacaoPonteH.Identidade).WithSync();
        }

        protected override async Task TarefaExibirConfiguracaoVeiculo()
        {
            // Same create-once step for the vehicle presenter.
            if (this.apresentacaoConfiguracaoVeiculo is null)
                this.apresentacaoConfiguracaoVeiculo = this.fabricaConfiguracaoVeiculo.Create();

            // The argument is the Nenhum vehicle controller's Identidade, even though no physical
            // vehicle type is paired here.
            await this.NavigationController.PushAsync(this.apresentacaoConfiguracaoVeiculo, this.ModeloAplicacaoControladorVeiculoNenhum.Identidade).WithSync();
        }
    }
}
