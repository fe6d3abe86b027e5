using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// Why an in-place edit ended; only Completed commits the typed value.
    /// </summary>
    public class EditorDeactivatedEventArgs : EventArgs
    {
        private readonly DeactivatedCause cause;

        public EditorDeactivatedEventArgs(DeactivatedCause cause)
        {
            this.cause = cause;
        }

        public bool IsCancelled()
        {
            return cause == DeactivatedCause.Cancelled;
        }

        public int GetCause()
        {
            return (int)cause;
        }
    }

    /// <summary>
    /// The text box a graph shows over an axis Min or Max label so the limit can be typed in.
    /// Enter commits, Escape cancels, leaving the box ends the edit as LostFocus.
    /// </summary>
    public class AxisLabelEditor : TextBox
    {
        private bool active;

        public event EventHandler<EditorDeactivatedEventArgs> Deactivated;

        public AxisLabelEditor()
        {
            Visible = false;
            BorderStyle = BorderStyle.FixedSingle;
        }

        public bool IsActive
        {
            get { return active; }
        }

        /// <summary>
        /// Shows the box over the label with the current value selected.
        /// </summary>
        public void Activate(Rectangle labelBounds, string text)
        {
            Bounds = new Rectangle(labelBounds.X - 2, labelBounds.Y - 2, Math.Max(labelBounds.Width + 24, 40), Math.Max(labelBounds.Height + 4, PreferredHeight));
            Text = text;
            Reactivate();
        }

        /// <summary>
        /// Shows the box again after a rejected value, keeping the text.
        /// </summary>
        public void Reactivate()
        {
            active = true;
            Visible = true;
            Focus();
            SelectAll();
        }

        /// <summary>
        /// Keys the graph lets through to an active edit instead of using them itself.
        /// </summary>
        public bool WantsKey(Keys keyData)
        {
            return active && ((keyData & Keys.KeyCode) == Keys.Enter || (keyData & Keys.KeyCode) == Keys.Escape);
        }

        public bool WantsChar(char charCode)
        {
            return active;
        }

        /// <summary>
        /// Enter commits and Escape cancels an active edit; true when the key was used.
        /// </summary>
        public bool HandleCmdKey(ref Message msg, Keys keyData)
        {
            if (!active) return false;
            if ((keyData & Keys.KeyCode) == Keys.Enter)
            {
                Deactivate(DeactivatedCause.Completed);
                return true;
            }
            if ((keyData & Keys.KeyCode) == Keys.Escape)
            {
                Deactivate(DeactivatedCause.Cancelled);
                return true;
            }
            return false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (HandleCmdKey(ref msg, keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (active) Deactivate(DeactivatedCause.LostFocus);
        }

        private void Deactivate(DeactivatedCause cause)
        {
            active = false;
            Visible = false;
            if (Deactivated != null) Deactivated(this, new EditorDeactivatedEventArgs(cause));
        }
    }
}
