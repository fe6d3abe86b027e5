using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Fennoro.Mvp.Forms
{
    /// <summary>
    /// A window of graph presenters: the framework's window (menu and toolbar built from its own
    /// command manager, one content view) showing a graph selector's view, with the View menu
    /// entries that switch between the selector's presenters. Like the main form, it gets its
    /// command manager, graph selector and presenter menu from the container, one of each per
    /// window.
    /// </summary>
    public class GraphForm : IXDAREN.GEKOIGEEHAHEPGFNKKNDCKOOFGIJHMNPPOGC
    {
        private readonly CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI commandManager;
        private readonly IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> graphSelector;

        public GraphForm(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI commandManager, IXDAREN.BDEPHFNDGKOAPNPEPJAOKDJBFPCBEJJNDBIN iconSource, IXDAREN.KINHCDBAEPCCHBGJNMPIPBFFOMFINIFHOEKF<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> graphSelector, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CHCAHNPIIILNPIPGFGDCCNFGIDCICHNDKNPC<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> presenterMenu)
            : base(commandManager, iconSource)
        {
            if (graphSelector == null || presenterMenu == null)
            {
                throw new ArgumentNullException();
            }
            this.commandManager = commandManager;
            this.graphSelector = graphSelector;
            presenterMenu.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(graphSelector, commandManager);
            Content = graphSelector.View;
        }

        /// <summary>
        /// The presenters this window shows; the active one's view is the one on screen.
        /// </summary>
        public IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> GraphSelector
        {
            get { return graphSelector; }
        }

        /// <summary>
        /// The commands of this window's menu and toolbar.
        /// </summary>
        public CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI CommandManager
        {
            get { return commandManager; }
        }

        /// <summary>
        /// Restores the window's size, location and state from the three settings and writes
        /// later changes back to them (the main form's TrackWindowState).
        /// </summary>
        public void InitializeStateUpdater<T>(IXDAREN.EAJJCKPCMLHJHIGKKOJDIFECHMGGLAFLACEA<T> updater, Expression<Func<T, Size>> sizeExp, Expression<Func<T, Point>> locExp, Expression<Func<T, FormWindowState>> stateExp) where T : class
        {
            updater.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(this, sizeExp, locExp, stateExp);
        }

        /// <summary>
        /// Shows the window as the framework's window does: the toolbar is filled from the
        /// registered commands the first time.
        /// </summary>
        public new void Show()
        {
            ((IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH)this).Show();
        }
    }
}
