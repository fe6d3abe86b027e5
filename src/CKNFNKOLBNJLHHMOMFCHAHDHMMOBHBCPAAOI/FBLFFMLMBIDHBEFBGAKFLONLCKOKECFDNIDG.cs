/*
 * Keeps one command bound to one control for as long as a returned link lives. Each link
 * subscribes to both observables. On every change it first unbinds whatever it bound before, then
 * binds the current pair if both have values, so a link never has more than one target bound.
 */
using System;
using System.Windows.Forms;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Links a command to a control, button or menu item through a command binder
    /// (<see cref="CommandManager"/>): whenever either observable yields another object, the old
    /// pair is unbound and the new one bound. Disposing the link unbinds it for good.
    /// </summary>
    public class FBLFFMLMBIDHBEFBGAKFLONLCKOKECFDNIDG : FEHLJBGKEJKFJEEELLBGEHGJFBFANEOKKLDF
    {
        /// <summary>
        /// One binder per instance, shared by every link this instance creates.
        /// </summary>
        private readonly ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA binder = new ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA();

        /// <summary>
        /// Both observables are required. The returned link must be disposed to end the binding and
        /// drop its event subscriptions.
        /// </summary>
        public IDisposable GGJNLHIFPLFPEOHCJNBFEILMPICFDFGGNEGD<TControl>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> command, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TControl> control)
        {
            if (command == null || control == null)
            {
                throw new ArgumentNullException();
            }
            return new Link<TControl>(binder, command, control);
        }

        private sealed class Link<TControl> : IDisposable
        {
            private readonly ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA binder;
            private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> command;
            private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TControl> control;
            /// <summary>
            /// The target currently bound, or null when the last update found a missing command or
            /// control.
            /// </summary>
            private object bound;
            private bool disposed;

            public Link(ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA binder, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> command, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TControl> control)
            {
                this.binder = binder;
                this.command = command;
                this.control = control;
                command.ValueChanged += OnChanged;
                control.ValueChanged += OnChanged;
                // Binds the current values at once instead of waiting for the first change.
                Update();
            }

            private void OnChanged(object sender, EventArgs e)
            {
                // Stops an event raised around disposal from binding again after Dispose has
                // unbound.
                if (!disposed)
                {
                    Update();
                }
            }

            private void Update()
            {
                // Always unbinds first, so a changed command or control never leaves the old
                // target bound next to the new one.
                Unbind();
                // A missing value counts as null, and either null leaves the link unbound until
                // the next change.
                JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO cmd = command.HasValue ? command.Value : null;
                object target = control.HasValue ? (object)control.Value : null;
                if (cmd == null || target == null)
                {
                    return;
                }
                // A ToolStripItem is not a Control, so it is tested first. Any other target is
                // cast to Control, and a target of neither kind throws InvalidCastException.
                if (target is ToolStripItem)
                {
                    binder.Bind((ToolStripItem)target, cmd);
                }
                else
                {
                    binder.Bind((Control)target, cmd);
                }
                // Recorded only after Bind returns, so a Bind that throws leaves nothing marked as
                // bound.
                bound = target;
            }

            private void Unbind()
            {
                // With nothing bound, neither branch runs and the field is just cleared again.
                if (bound is ToolStripItem)
                {
                    binder.Unbind((ToolStripItem)bound);
                }
                else if (bound is Control)
                {
                    binder.Unbind((Control)bound);
                }
                bound = null;
            }

            public void Dispose()
            {
                if (disposed)
                {
                    return;
                }
                // Set before unsubscribing, so a second Dispose returns at once.
                disposed = true;
                command.ValueChanged -= OnChanged;
                control.ValueChanged -= OnChanged;
                Unbind();
            }
        }
    }
}
