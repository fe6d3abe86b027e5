/*
 * Connects a graph control to caller-supplied callbacks. Initialize stores the control and a
 * command handler, then subscribes to one of the control's events. Each time that event fires, the
 * handler is asked for commands for the control's current context, and the control's item
 * collection is cleared and refilled with menu items built from those commands. The three-argument
 * overload also subscribes to a second event that passes the current context to a click callback.
 * Initialize must run exactly once, before either event fires.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MELTALIO;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;

namespace IXDAREN
{
    public class GraphContextMenuController
    {
        /// <summary>
        /// Blocks a second Initialize call. It is set only after the argument checks pass, so a
        /// call that throws leaves the instance still able to be initialized.
        /// </summary>
        private bool isInitialized;
        private Func<MELTALIO.IGraphContext, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> contextMenuHandler;
        /// <summary>
        /// Stays null unless the three-argument overload received a click callback; OnGraphClicked
        /// is subscribed only in that case.
        /// </summary>
        private Func<MELTALIO.IGraphContext, bool> clickedHandler;
        private Fennoro.Components.Graphing.Graph graphControl;

        /// <summary>
        /// Sets this instance up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(Fennoro.Components.Graphing.Graph control, Func<MELTALIO.IGraphContext, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler)
        {
            if (isInitialized)
            {
                throw new InvalidOperationException();
            }
            if (graphContextMenuHandler == null || control == null)
            {
                throw new ArgumentNullException();
            }
            isInitialized = true;
            graphControl = control;
            contextMenuHandler = graphContextMenuHandler;
            graphControl.ALOBDDKKMFEKPDJCNBPNHPNCJNGKHPHFHNDC += OnContextMenuOpening;
        }

        /// <summary>
        /// Sets this instance up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(Fennoro.Components.Graphing.Graph control, Func<MELTALIO.IGraphContext, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler, Func<MELTALIO.IGraphContext, bool> graphClickedHandler)
        {
            if (isInitialized)
            {
                throw new InvalidOperationException();
            }
            if (graphContextMenuHandler == null || control == null)
            {
                throw new ArgumentNullException();
            }
            isInitialized = true;
            graphControl = control;
            contextMenuHandler = graphContextMenuHandler;
            graphControl.ALOBDDKKMFEKPDJCNBPNHPNCJNGKHPHFHNDC += OnContextMenuOpening;
            // The click callback is optional, so null is accepted here even though the other two
            // arguments are required.
            if (graphClickedHandler != null)
            {
                clickedHandler = graphClickedHandler;
                graphControl.DACHMNNLADACKCPKIAIOKLGBBBKPLEJAKJLH += OnGraphClicked;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnContextMenuOpening(object sender, EventArgs e)
        {
            // The handler runs before the collection is cleared, so if it throws, the previous
            // items stay in place.
            IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> commands = contextMenuHandler(
                (MELTALIO.IGraphContext)graphControl.DJPBINBPDDDACIJMDEOIDLPCCAHADFFJMELM);

            graphControl.MGCOCGLEMPIBGPJEPPEECLIOODKEINFMKAEO().Clear();
            // CreateMenuItems is lazy, so the commands are only enumerated by ToArray, after
            // Clear. If enumeration throws, the collection is left empty.
            graphControl.MGCOCGLEMPIBGPJEPPEECLIOODKEINFMKAEO().AddRange(CreateMenuItems(commands).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphClicked(object sender, EventArgs e)
        {
            clickedHandler((MELTALIO.IGraphContext)graphControl.DJPBINBPDDDACIJMDEOIDLPCCAHADFFJMELM);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IEnumerable<ToolStripItem> CreateMenuItems(IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> commands)
        {
            foreach (MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA command in commands)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = command.Caption;
                // Checked and Enabled are read once, when the item is built, and are not refreshed
                // afterwards. A command of neither type becomes a caption-only item with no
                // action.
                if (command is JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO)
                {
                    JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO cmd = (JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO)command;
                    menuItem.Checked = cmd.IsSelected;
                    menuItem.Enabled = cmd.CanExecute;
                    menuItem.Click += (o, e) =>
                    {
                        cmd.Execute();
                    };
                }
                else if (command is HPNEFHMFAJENEEHPCDOELDCKADEMIOGHKEAG)
                {
                    // Recurses through the sub-items, so the submenu depth follows the depth of
                    // the command tree. The parent item gets no click action of its own.
                    foreach (ToolStripMenuItem item in CreateMenuItems(((HPNEFHMFAJENEEHPCDOELDCKADEMIOGHKEAG)command).Items))
                    {
                        menuItem.DropDownItems.Add(item);
                    }
                }
                yield return menuItem;
            }
        }
    }
}
