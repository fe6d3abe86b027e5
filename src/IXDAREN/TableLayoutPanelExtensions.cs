/*
 * Finds the controls placed in a given column of a TableLayoutPanel and measures the widest
 * control that occupies only that column.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace IXDAREN
{
    public static class TableLayoutPanelExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<Control> GetControlsInColumn(this TableLayoutPanel panel, int columnIndex)
        {
            return panel.Controls.Cast<Control>().Where(c => panel.GetColumn(c) == columnIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetColumnContentWidth(this TableLayoutPanel panel, int columnIndex)
        {
            // Controls spanning more than one column are left out. The single appended 0 gives Max
            // an element to work on, so an empty column returns 0 and does not throw. Widths 40
            // and 75 return 75.
            return Enumerable.Concat(
                    panel.GetControlsInColumn(columnIndex)
                        .Where(c => 1 == panel.GetColumnSpan(c))
                        .Select(c => c.Width),
                    Enumerable.Repeat(0, 1)
                ).Max();
        }
    }
}
