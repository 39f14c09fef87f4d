/*
 * Runs an application screen that, given a configuration number, finds and opens the matching
 * configuration among up to 31 factory-built candidates. The constructor turns each non-null
 * factory, in parameter order, into a trial function in slots. Starting a run fetches the device
 * session over the bus; InicializarConfiguracao then tries the slots in order, disposing each
 * candidate whose number differs and pushing the first match with that session. The match is kept
 * in configuracaoAtiva and disposed along with this screen.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos
{
    /// <summary>
    /// An application screen with 31 configuration slots; a null factory leaves its slot empty.
    /// </summary>
    public abstract class ModeloApresentacaoAplicativo<
        TConfig0, TConfig1, TConfig2, TConfig3, TConfig4, TConfig5, TConfig6, TConfig7, TConfig8,
        TConfig9, TConfig10, TConfig11, TConfig12, TConfig13, TConfig14, TConfig15, TConfig16,
        TConfig17, TConfig18, TConfig19, TConfig20, TConfig21, TConfig22, TConfig23, TConfig24,
        TConfig25, TConfig26, TConfig27, TConfig28, TConfig29, TConfig30> : ModelBase<Void>
        where TConfig0 : ModeloApresentacaoConfiguracao where TConfig1 : ModeloApresentacaoConfiguracao
        where TConfig2 : ModeloApresentacaoConfiguracao where TConfig3 : ModeloApresentacaoConfiguracao
        where TConfig4 : ModeloApresentacaoConfiguracao where TConfig5 : ModeloApresentacaoConfiguracao
        where TConfig6 : ModeloApresentacaoConfiguracao where TConfig7 : ModeloApresentacaoConfiguracao
        where TConfig8 : ModeloApresentacaoConfiguracao where TConfig9 : ModeloApresentacaoConfiguracao
        where TConfig10 : ModeloApresentacaoConfiguracao where TConfig11 : ModeloApresentacaoConfiguracao
        where TConfig12 : ModeloApresentacaoConfiguracao where TConfig13 : ModeloApresentacaoConfiguracao
        where TConfig14 : ModeloApresentacaoConfiguracao where TConfig15 : ModeloApresentacaoConfiguracao
        where TConfig16 : ModeloApresentacaoConfiguracao where TConfig17 : ModeloApresentacaoConfiguracao
        where TConfig18 : ModeloApresentacaoConfiguracao where TConfig19 : ModeloApresentacaoConfiguracao
        where TConfig20 : ModeloApresentacaoConfiguracao where TConfig21 : ModeloApresentacaoConfiguracao
        where TConfig22 : ModeloApresentacaoConfiguracao where TConfig23 : ModeloApresentacaoConfiguracao
        where TConfig24 : ModeloApresentacaoConfiguracao where TConfig25 : ModeloApresentacaoConfiguracao
        where TConfig26 : ModeloApresentacaoConfiguracao where TConfig27 : ModeloApresentacaoConfiguracao
        where TConfig28 : ModeloApresentacaoConfiguracao where TConfig29 : ModeloApresentacaoConfiguracao
        where TConfig30 : ModeloApresentacaoConfiguracao
    {
        // One entry per filled slot, in slot order; see Preencher.
        private readonly List<Func<int, Task<bool>>> slots = new List<Func<int, Task<bool>>>();
        // The configuration that last matched and was pushed; null until InicializarConfiguracao
        // succeeds, and disposed together with this screen.
        private IDisposable configuracaoAtiva;

        protected ModeloApresentacaoAplicativo(Bus bus, MessageDialog messageDialog, SynchronizationContext synchronizationContext, NavigationController navigationController,
            Factory<PresenterBase<TConfig0, SessaoDoDispositivo, Void>> fabrica0, Factory<PresenterBase<TConfig1, SessaoDoDispositivo, Void>> fabrica1,
            Factory<PresenterBase<TConfig2, SessaoDoDispositivo, Void>> fabrica2, Factory<PresenterBase<TConfig3, SessaoDoDispositivo, Void>> fabrica3,
            Factory<PresenterBase<TConfig4, SessaoDoDispositivo, Void>> fabrica4, Factory<PresenterBase<TConfig5, SessaoDoDispositivo, Void>> fabrica5,
            Factory<PresenterBase<TConfig6, SessaoDoDispositivo, Void>> fabrica6, Factory<PresenterBase<TConfig7, SessaoDoDispositivo, Void>> fabrica7,
            Factory<PresenterBase<TConfig8, SessaoDoDispositivo, Void>> fabrica8, Factory<PresenterBase<TConfig9, SessaoDoDispositivo, Void>> fabrica9,
            Factory<PresenterBase<TConfig10, SessaoDoDispositivo, Void>> fabrica10, Factory<PresenterBase<TConfig11, SessaoDoDispositivo, Void>> fabrica11,
            Factory<PresenterBase<TConfig12, SessaoDoDispositivo, Void>> fabrica12, Factory<PresenterBase<TConfig13, SessaoDoDispositivo, Void>> fabrica13,
            Factory<PresenterBase<TConfig14, SessaoDoDispositivo, Void>> fabrica14, Factory<PresenterBase<TConfig15, SessaoDoDispositivo, Void>> fabrica15,
            Factory<PresenterBase<TConfig16, SessaoDoDispositivo, Void>> fabrica16, Factory<PresenterBase<TConfig17, SessaoDoDispositivo, Void>> fabrica17,
            Factory<PresenterBase<TConfig18, SessaoDoDispositivo, Void>> fabrica18, Factory<PresenterBase<TConfig19, SessaoDoDispositivo, Void>> fabrica19,
            Factory<PresenterBase<TConfig20, SessaoDoDispositivo, Void>> fabrica20, Factory<PresenterBase<TConfig21, SessaoDoDispositivo, Void>> fabrica21,
            Factory<PresenterBase<TConfig22, SessaoDoDispositivo, Void>> fabrica22, Factory<PresenterBase<TConfig23, SessaoDoDispositivo, Void>> fabrica23,
            Factory<PresenterBase<TConfig24, SessaoDoDispositivo, Void>> fabrica24, Factory<PresenterBase<TConfig25, SessaoDoDispositivo, Void>> fabrica25,
            Factory<PresenterBase<TConfig26, SessaoDoDispositivo, Void>> fabrica26, Factory<PresenterBase<TConfig27, SessaoDoDispositivo, Void>> fabrica27,
            Factory<PresenterBase<TConfig28, SessaoDoDispositivo, Void>> fabrica28, Factory<PresenterBase<TConfig29, SessaoDoDispositivo, Void>> fabrica29,
            Factory<PresenterBase<TConfig30, SessaoDoDispositivo, Void>> fabrica30)
        {
            this.Bus = bus;
            this.MessageDialog = messageDialog;
            this.NavigationController = navigationController;
            // Slot order is parameter order, fabrica0 first, and InicializarConfiguracao tries
            // them in that order; since null factories add nothing, a slot's position in the list
            // can be lower than its parameter number, e.g. with fabrica0 null, fabrica1 becomes
            // the first entry.
            this.Preencher(fabrica0); this.Preencher(fabrica1); this.Preencher(fabrica2); this.Preencher(fabrica3);
            this.Preencher(fabrica4); this.Preencher(fabrica5); this.Preencher(fabrica6); this.Preencher(fabrica7);
            this.Preencher(fabrica8); this.Preencher(fabrica9); this.Preencher(fabrica10); this.Preencher(fabrica11);
            this.Preencher(fabrica12); this.Preencher(fabrica13); this.Preencher(fabrica14); this.Preencher(fabrica15);
            this.Preencher(fabrica16); this.Preencher(fabrica17); this.Preencher(fabrica18); this.Preencher(fabrica19);
            this.Preencher(fabrica20); this.Preencher(fabrica21); this.Preencher(fabrica22); this.Preencher(fabrica23);
            this.Preencher(fabrica24); this.Preencher(fabrica25); this.Preencher(fabrica26); this.Preencher(fabrica27);
            this.Preencher(fabrica28); this.Preencher(fabrica29); this.Preencher(fabrica30);
        }

        public Bus Bus
        {
            get;
        }

        public MessageDialog MessageDialog
        {
            get;
        }

        public NavigationController NavigationController
        {
            get;
        }

        public abstract IdentidadeAplicativo IdentidadeAplicativo
        {
            get;
        }

        // Holds the default value until OnRunStarting stores the bus's answer; a configuration
        // pushed before then receives that default session.
        public SessaoDoDispositivo SessaoDoDispositivo
        {
            get;
            private set;
        }

        protected override async Task OnRunStarting(Void input)
        {
            // The request carries only the application identity; the session returned for it is
            // what each pushed configuration is run with.
            this.SessaoDoDispositivo = await this.Bus.RequestAsync<SessaoDoDispositivo>(this.IdentidadeAplicativo).WithSync();
        }

        // Each trial creates a fresh configuration just to read its number, so one lookup may
        // build and dispose several. Example: with slots numbered 4, 9 and 10 in that order, a
        // request for 9 creates and disposes the 4, then keeps and pushes the 9 and stops without
        // creating the 10.
        public async Task InicializarConfiguracao(int valor)
        {
            foreach (var slot in this.slots)
            {
                // Trials run one after another, each awaited, so at most one configuration is
                // pushed per call.
                if (await slot(valor).WithSync())
                    return;
            }

            // Reached when every slot answered false, and also when no factory was given at all;
            // the message names the number and the application identity.
            throw new InvalidOperationException($"Nenhuma configuracao {valor} em {this.IdentidadeAplicativo}.");
        }

        public void VoltarComBackButtonPress()
        {
            // Pops the navigation controller's current entry; this screen does not check which
            // entry that is.
            this.NavigationController.Pop();
        }

        protected override void Dispose(bool disposing)
        {
            // The base class is disposed first, then the kept configuration; the null check covers
            // a screen that never matched a number.
            base.Dispose(disposing);

            this.configuracaoAtiva?.Dispose();
        }

        /// <summary>
        /// Fills the next slot: asked for a number, it creates the slot's configuration and keeps
        /// and pushes it when the numbers match, or disposes it and answers false.
        /// </summary>
        private void Preencher<TConfig>(Factory<PresenterBase<TConfig, SessaoDoDispositivo, Void>> fabrica)
            where TConfig : ModeloApresentacaoConfiguracao
        {
            // A null factory adds no trial at all, so its slot can never match or throw.
            if (fabrica is null)
                return;

            this.slots.Add(async valor =>
            {
                // A new presenter per trial: the number can only be read from a created model,
                // since ValorConfiguracao is an instance property.
                var apresentacao = fabrica.Create();
                if (apresentacao.Model.ValorConfiguracao != valor)
                {
                    // A non-matching candidate is released right away, so only the matched one
                    // outlives the search.
                    apresentacao.Dispose();
                    return false;
                }

                // Stored before the push is awaited, so the configuration is held for disposal
                // even if the push throws.
                this.configuracaoAtiva = apresentacao;
                // The configuration is run with the session obtained in OnRunStarting.
                await this.NavigationController.PushAsync(apresentacao, this.SessaoDoDispositivo).WithSync();
                return true;
            });
        }
    }
}
