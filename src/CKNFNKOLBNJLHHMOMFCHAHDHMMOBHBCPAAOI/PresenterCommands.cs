/*
 * Holds a factory and two command groups for presenters of type T. Initialize passes the selector
 * and command registry to both groups, then registers two ViewUnits commands, one per unit system.
 * Initialize may run only once. Dispose releases only the graph group.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    public class PresenterCommands<T> : System.IDisposable where T : class
    {
        public void Initialize(
            IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> selector,
            IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG commands)
        {
            // A second call throws InvalidOperationException. The flag is set before any wiring,
            // so a call that fails partway still blocks retries.
            if (_initialized)
            {
                throw new System.InvalidOperationException();
            }

            _initialized = true;

            _viewCommands.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(selector, commands);
            _graphCommands.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(selector, commands);

            HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory = _factory;
            // The same command name is registered twice, once built with English and once with
            // Metric units.
            commands.Register(Fennoro.Mvp.Command.CommandName.ViewUnits, factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<BAENIKPICBDCOIMEAJMPACCNIHEDEGAJOCLE>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(Fennoro.Log.Data.UnitSystem.English));
            commands.Register(Fennoro.Mvp.Command.CommandName.ViewUnits, factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<BAENIKPICBDCOIMEAJMPACCNIHEDEGAJOCLE>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(Fennoro.Log.Data.UnitSystem.Metric));
        }

        #region Disposable

        public void Dispose()
        {
            Dispose(true);
        }

        ~PresenterCommands()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Stops repeated disposal, whether it comes from an explicit call or from the
            // finalizer.
            if (_disposed) return;
            _graphCommands.Dispose();
            _disposed = true;
            if (disposing)
            {
                // Only an explicit Dispose suppresses finalization; the finalizer path passes
                // false and skips this.
                System.GC.SuppressFinalize(this);
            }
        }

        #endregion

        public PresenterCommands(
            HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory,
            OKJJEEHBFCDIAIFMBDKNDDPDNDPJBAEJJBBJ<T> viewCommands, NBFLCODMMDAFCKMLAMEJGMGKPCLBKMLCLGIL<T> graphCommands)
        {
            // All three dependencies are required; any null throws ArgumentNullException without a
            // parameter name.
            if (factory==null || viewCommands==null || graphCommands == null) { throw new System.ArgumentNullException(); }
            _factory = factory;
            _viewCommands = viewCommands;
            _graphCommands =
                graphCommands;
        }

        private readonly HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA
            _factory;

        private readonly OKJJEEHBFCDIAIFMBDKNDDPDNDPJBAEJJBBJ<T> _viewCommands;
        private readonly NBFLCODMMDAFCKMLAMEJGMGKPCLBKMLCLGIL<T> _graphCommands;

        private bool _disposed;
        private bool _initialized;
    }
}
