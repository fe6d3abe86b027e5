/*
 * Extension methods that add child controls or drop-down items to a parent and return that same
 * parent, so creating and filling it can be chained in one expression.
 */
using System.Collections.Generic;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using System.Windows.Forms;

namespace IXDAREN
{
    public static class ControlExtensions
    {
        public static T AddControls<T>(
            this T control,
            IEnumerable<Control> children)
        {
            // T is unconstrained, so the cast goes through object; a T that is not a Control
            // throws InvalidCastException here.
            foreach (var child in children)
                ((Control)(object)control).Controls.Add(child);
            return control;
        }

        public static T AddDropDownItems<T>(
            this T parent,
            IEnumerable<ToolStripItem> children)
        {
            foreach (var child in children)
                ((ToolStripDropDownItem)(object)parent).DropDownItems.Add(child);
            return parent;
        }
    }
}
