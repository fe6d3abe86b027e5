/*
 * Keeps a list of graph commands in step with the active presenter from a selector. The
 * constructor only stores the factory and context. A later one-time binding call subscribes to
 * presenter changes, hands the registry and current presenter to the context, and creates each
 * command through the factory, passing the shared list alongside it. When the active presenter
 * changes, the handler copies it into every command in the list and then into the context. Dispose
 * only sets a flag that makes that handler return early.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Manages a set of graph commands that follow the active presenter.
    /// </summary>
    /// <typeparam name="T">
    /// The type of the active presenter.
    /// </typeparam>
    public class NBFLCODMMDAFCKMLAMEJGMGKPCLBKMLCLGIL<T> : IDisposable where T : class
    {
        /// <summary>
        /// Stays null until the binding call succeeds, so it also works as the "already bound"
        /// marker checked there.
        /// </summary>
        private IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> presenterSelector;
        private IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG registry;
        private bool disposed;

        private readonly HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory;
        /// <summary>
        /// Shared with every wrapping call during binding; the presenter-change handler walks this
        /// list, so only commands it holds follow the active presenter.
        /// </summary>
        private readonly List<OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T>> commands;
        private readonly NNHJHCNDCLLFPIOMBECGLNILFDPACCBPPLEK context;

        /// <summary>
        /// Initializes a new instance of the <see cref="NBFLCODMMDAFCKMLAMEJGMGKPCLBKMLCLGIL{T}"/> class
        /// by setting <see cref="factory"/> to <paramref name="factory"/> and
        /// <see cref="context"/> to <paramref name="context"/>.
        /// </summary>
        /// <param name="factory">
        /// The object that creates the commands.
        /// </param>
        /// <param name="context">
        /// The object that is told about the registry and the active presenter.
        /// </param>
        public NBFLCODMMDAFCKMLAMEJGMGKPCLBKMLCLGIL(HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory, NNHJHCNDCLLFPIOMBECGLNILFDPACCBPPLEK context)
        {
            // The list is created before the argument check, so it is set whenever the constructor
            // runs to this point.
            commands = new List<OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T>>();

            // A single check covers both arguments, so the exception does not say which one was
            // null.
            if (factory == null || context == null) {
                throw new ArgumentNullException();
            }

            this.factory = factory;
            this.context = context;
        }
        
        /// <summary>
        /// Binds this manager to a presenter selector and registers the graph commands.
        /// </summary>
        /// <param name="selector">
        /// The object that supplies the active presenter.
        /// </param>
        /// <param name="registry">
        /// The object the commands are registered with.
        /// </param>
        public void HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> selector, IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG registry)
        {
            // This is checked before the arguments, so a second call throws
            // InvalidOperationException even when its arguments are null. A first call that fails
            // the null check leaves the selector unset, so it can be retried.
            if (presenterSelector != null) {
                throw new InvalidOperationException();
            }

            if (selector == null || registry == null) {
                throw new ArgumentNullException();
            }

            presenterSelector = selector;
            // The subscription is made before any command is created, so a change raised during
            // registration still reaches the context. It only updates whatever commands the list
            // holds at that moment.
            presenterSelector.ActivePresenterChanged += OnActivePresenterChanged;
            
            this.registry = registry;
            // The context is given the registry before it is given the presenter.
            context.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(this.registry);
            // Casting through object lets the generic T be cast to the interface. A presenter that
            // does not implement it throws InvalidCastException, while a null presenter passes
            // through as null.
            context.MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)(object)presenterSelector.ActivePresenter);
            
            // The shortcut is Ctrl+A, made by combining the key flags with a bitwise OR.
            this.registry.Register(
                Fennoro.Mvp.Command.CommandName.GraphAutoscale,
                MFMABGFPOKPBJCIOLKJCPBKKGBBCLBBEIOAI.ILKOJEJJOANLBNNCEMOLADAGGGNJIAFINEID<CLGFBOGFHPBPPKMNOIKHBCPFNIOPENHDOJFK<T>, OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T>>(
                    factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<CLGFBOGFHPBPPKMNOIKHBCPFNIOPENHDOJFK<T>>(),
                    commands
                ),
                (Keys.A | Keys.Control)
            );
            
            // Registered through the static helper with no shortcut. This command's fluent setter
            // is given false.
            PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(
                this.registry,
                Fennoro.Mvp.Command.CommandName.GraphOrientation,
                MFMABGFPOKPBJCIOLKJCPBKKGBBCLBBEIOAI.ILKOJEJJOANLBNNCEMOLADAGGGNJIAFINEID<OCOGGMABCPNFEJOIACNAPAMPPPGBGLDKKCGI<T>, OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T>>(
                    factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<OCOGGMABCPNFEJOIACNAPAMPPPGBGLDKKCGI<T>>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(false),
                    commands
                )
            );
            
            // Uses the same command name as the previous registration, but with a separate
            // instance whose setter is given true.
            PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(
                this.registry,
                Fennoro.Mvp.Command.CommandName.GraphOrientation,
                MFMABGFPOKPBJCIOLKJCPBKKGBBCLBBEIOAI.ILKOJEJJOANLBNNCEMOLADAGGGNJIAFINEID<OCOGGMABCPNFEJOIACNAPAMPPPGBGLDKKCGI<T>, OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T>>(
                    factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<OCOGGMABCPNFEJOIACNAPAMPPPGBGLDKKCGI<T>>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(true),
                    commands
                )
            );
            
            PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(
                this.registry,
                Fennoro.Mvp.Command.CommandName.GraphResetSize,
                MFMABGFPOKPBJCIOLKJCPBKKGBBCLBBEIOAI.ILKOJEJJOANLBNNCEMOLADAGGGNJIAFINEID<HEFMMKJNEIIAECJMHEJGPLHDBCOGHEPKLIDN<T>, OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T>>(
                    factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<HEFMMKJNEIIAECJMHEJGPLHDBCOGHEPKLIDN<T>>(),
                    commands
                )
            );

            // Three instances share this command name and differ only in the mouse mode passed to
            // the setter: Normal on F2, Zoom on F3 and Drag on F4.
            this.registry.Register(
                Fennoro.Mvp.Command.CommandName.GraphMode,
                MFMABGFPOKPBJCIOLKJCPBKKGBBCLBBEIOAI.ILKOJEJJOANLBNNCEMOLADAGGGNJIAFINEID<KKNOBGHNMOGLDEALFLFOIIBGLKMLAPJBCLMB<T>, OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T>>(
                    factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<KKNOBGHNMOGLDEALFLFOIIBGLKMLAPJBCLMB<T>>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(
                        Fennoro.Components.Graphing.GraphMouseMode.Normal
                    ),
                    commands
                ),
                Keys.F2
            );
            
            this.registry.Register(
                Fennoro.Mvp.Command.CommandName.GraphMode,
                MFMABGFPOKPBJCIOLKJCPBKKGBBCLBBEIOAI.ILKOJEJJOANLBNNCEMOLADAGGGNJIAFINEID<KKNOBGHNMOGLDEALFLFOIIBGLKMLAPJBCLMB<T>, OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T>>(
                    factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<KKNOBGHNMOGLDEALFLFOIIBGLKMLAPJBCLMB<T>>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(
                        Fennoro.Components.Graphing.GraphMouseMode.Zoom
                    ),
                    commands
                ),
                Keys.F3
            );
            
            this.registry.Register(
                Fennoro.Mvp.Command.CommandName.GraphMode,
                MFMABGFPOKPBJCIOLKJCPBKKGBBCLBBEIOAI.ILKOJEJJOANLBNNCEMOLADAGGGNJIAFINEID<KKNOBGHNMOGLDEALFLFOIIBGLKMLAPJBCLMB<T>, OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T>>(
                    factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<KKNOBGHNMOGLDEALFLFOIIBGLKMLAPJBCLMB<T>>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(
                        Fennoro.Components.Graphing.GraphMouseMode.Drag
                    ),
                    commands
                ),
                Keys.F4
            );
        }

        private void OnActivePresenterChanged(object sender, EventArgs e)
        {
            // After disposal, presenter changes are ignored, but the subscription itself stays
            // attached.
            if (disposed) return;

            // Each command is updated first and the context last, so the context is told only
            // after every command in the list holds the new presenter.
            foreach (OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T> command in commands) {
                command.ActivePresenter = presenterSelector.ActivePresenter;
            }

            context.MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)(object)presenterSelector.ActivePresenter);
        }

        /// <summary>
        /// Releases this manager.
        /// </summary>
        public void Dispose() { Dispose(true); }
        /// <summary>
        /// The finalizer runs only if Dispose() was never called, because the explicit path
        /// suppresses finalization.
        /// </summary>
        ~NBFLCODMMDAFCKMLAMEJGMGKPCLBKMLCLGIL() { Dispose(false); }

        /// <summary>
        /// Marks this manager as disposed.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> when called from <see cref="Dispose()"/>; <c>false</c> when called from the finalizer.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // This guard makes repeated calls and a later finalizer call do nothing.
            if (disposed) return;
            disposed = true;

            if (disposing) {
                // Finalization is suppressed only on the explicit path. The finalizer path skips
                // this call because the object is already being finalized.
                GC.SuppressFinalize(this);
            }
        }
    }
}
