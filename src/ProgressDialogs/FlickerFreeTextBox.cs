/*
 * A text box with double buffering on and no background painting of its own, to cut flicker when
 * it repaints.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace ProgressDialogs {
    internal class FlickerFreeTextBox : System.Windows.Forms.TextBox {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FlickerFreeTextBox() {
            ModuleGuard.Runtime.Initialize();
            DoubleBuffered = true;

        }
        /// <summary>
        /// Leaving this empty stops the base class from clearing the background before each paint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaintBackground(PaintEventArgs e) {
        }
    }
}
