using Fennoro.Mvp.Command;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Presenter class for views.
    /// </summary>
    /// <typeparam name="T">Generic type for views.</typeparam>
    public class BaseViewPresenter<T> where T : class
    {
        /// <summary>
        /// Logic for presenter.
        /// </summary>
        private IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> logic;

        /// <summary>
        /// Command controller for presenter.
        /// </summary>
        private IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG commandController;

        /// <summary>
        /// Factory for command objects.
        /// </summary>
        private readonly HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA commandFactory;

        /// <summary>
        /// Dictionary with commands to keys.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<T, CABEBNEBKNJCBDMEKMDEHKDNNEPLGAALHNHC<T>>
            loadCommands;

        /// <summary>
        /// Hotkeys list.
        /// </summary>
        private static readonly System.Collections.Generic.IList<System.Windows.Forms.Keys> 
            hotkeys 
                = new List<System.Windows.Forms.Keys> { Keys.F9, Keys.F10, Keys.F11, Keys.F12 }.AsReadOnly();

        /// <summary>
        /// Number of load command.
        /// </summary>
        private int loadCommandCount;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="factory">Factory for command objects.</param>
        public BaseViewPresenter(
            HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory)
        {
            loadCommands = 
                new Dictionary<T, CABEBNEBKNJCBDMEKMDEHKDNNEPLGAALHNHC<T>>();

            // The dictionary is created before this check, and the exception carries no parameter
            // name.
            if (factory == null)
            {
                throw new ArgumentNullException();
            }

            commandFactory = factory;
        }

        /// <summary>
        /// Binds the View > Select commands to the presenter selector and registry: one command for
        /// each presenter already there, then one for each presenter added later.
        /// </summary>
        public void Initialize(IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> selector, IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG commands)
        {
            if (logic != null)
            {
                throw new InvalidOperationException();
            }
            if (selector == null || commands == null)
            {
                throw new ArgumentNullException();
            }
            logic = selector;
            commandController = commands;
            foreach (T item in logic.Presenters)
            {
                RegisterItem(item);
            }
            logic.Presenters.ItemInserted += OnItemAdded;
            logic.Presenters.ItemRemoved += OnItemRemoved;
            logic.Presenters.ItemChanged += OnItemReplaced;
            logic.Presenters.Cleared += OnReverted;
        }

        /// <summary>
        /// Unregisters an old item.
        /// </summary>
        /// <param name="oldItem">Old item.</param>
        private void UnregisterItem(T oldItem)
        {
            // The indexer throws KeyNotFoundException for an item that was never registered,
            // before anything is unregistered.
            commandController.Unregister(
                loadCommands[oldItem]);
            this.loadCommands.Remove(oldItem);
        }

        /// <summary>
        /// Registers a new item.
        /// </summary>
        /// <param name="newItem">New item.</param>
        private void RegisterItem(T newItem)
        {
            var loadCommand = commandFactory
                .LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<CABEBNEBKNJCBDMEKMDEHKDNNEPLGAALHNHC<T>>()
                    .Initialize(logic, newItem);

            // The counter only grows until a revert resets it: removals never lower it, so keys go by
            // registration order. The first gets F9, the third F11, and from the fifth on no key
            // is given.
            if (loadCommandCount 
                < hotkeys.Count)
            {
                commandController
                    .Register(CommandName.ViewSelect, loadCommand,
                        hotkeys[loadCommandCount]);
            }
            else 
            {
                // With no hotkey left, the command is registered under the same command name but
                // with no key passed.
                PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(
                        commandController, CommandName.ViewSelect, loadCommand);
            }
            ++loadCommandCount;

            // Add throws ArgumentException if newItem is already a key, and by then the command
            // has already been registered above.
            loadCommands.Add(newItem, loadCommand);
        }

        /// <summary>
        /// Revert handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnReverted(Object sender, EventArgs e)
        {
            loadCommands.Clear();
            loadCommandCount = 0;
            // All view-select commands are dropped by name, which also covers any without a
            // dictionary entry.
            commandController.Unregister(CommandName.ViewSelect);
        }

        private void OnItemReplaced(Object sender, 
            ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T> e)
        {
            // The old item is dropped first. The new one takes the next hotkey slot, not the slot
            // the old one had.
            UnregisterItem(e.HEGCEPBJKHNDBDFNNPEOEDKFCAJCDOOKJHOE());
            RegisterItem(e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
        }

        private void OnItemAdded(Object sender, 
            ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e)
        {
            RegisterItem(e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
        }

        private void OnItemRemoved(Object sender, 
            ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e)
        {
            UnregisterItem(e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
        }
    }
}
