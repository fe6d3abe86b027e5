/*
 * A subclass of GraphContextMenuController whose two overloads forward to Initialize.
 */
using System;
using System.Collections.Generic;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using MELTALIO;

namespace IXDAREN
{
    /// <summary>
    /// The graph context-menu binder as its callers name it: <see cref="GraphContextMenuController"/>.
    /// </summary>
    public class OEPDLMKJNCNNMBNCEMLCLPGOAOHCMGCGNLHK : GraphContextMenuController
    {
        /// <summary>
        /// Forwards the graph control, and the function mapping a graph context to menu entries, to
        /// Initialize.
        /// </summary>
        public void HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(Fennoro.Components.Graphing.Graph control, Func<MELTALIO.IGraphContext, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler)
        {
            Initialize(control, graphContextMenuHandler);
        }

        /// <summary>
        /// Does the same, plus a function on the graph context returning bool, passed as the click
        /// handler; what its result means is left to Initialize.
        /// </summary>
        public void HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(Fennoro.Components.Graphing.Graph control, Func<MELTALIO.IGraphContext, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler, Func<MELTALIO.IGraphContext, bool> graphClickedHandler)
        {
            Initialize(control, graphContextMenuHandler, graphClickedHandler);
        }
    }
}
