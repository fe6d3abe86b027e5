using System;
using System.Windows.Forms;

namespace IXDAREN
{
    /// <summary>
    /// The view of a drop-down list presenter: its text items, selection and enabled state; after
    /// the items change, BBMALK… tells hosts its minimum size may have changed
    /// (Pilgrammar.MinSizeComboBox).
    /// </summary>
    public interface NDGFLFMLMLCBJDJJKAFPAJBBEGHOBPGFAPOP : AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD
    {
        ComboBox.ObjectCollection Items { get; }

        int SelectedIndex { get; set; }

        bool Enabled { get; set; }

        event EventHandler SelectedIndexChanged;

        void BBMALKHDBAMGIBGILFPMLBFHEPECFIIPCGDH();
    }
}
