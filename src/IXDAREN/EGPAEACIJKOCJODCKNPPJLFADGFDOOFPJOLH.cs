using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IXDAREN
{
    /// <summary>
    /// A top-level window with a menu built from its command set and one content view
    /// (<see cref="GEKOIGEEHAHEPGFNKKNDCKOOFGIJHMNPPOGC"/>; the viewer's main form).
    /// </summary>
    public interface EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH
    {
        void Show();

        void SetAsMainWindow();

        CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG Commands { get; }

        string Title { get; set; }

        AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD Content { get; set; }

        Size Size { get; set; }

        FormWindowState WindowState { get; set; }

        event EventHandler SizeChanged;

        Point Location { get; set; }

        event EventHandler LocationChanged;

        bool Focus();

        event CancelEventHandler Closing;
    }
}
