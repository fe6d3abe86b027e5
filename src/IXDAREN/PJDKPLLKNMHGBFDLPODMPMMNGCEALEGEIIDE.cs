/*
 * Abstract WinForms user control that serves as a base for views. Derived controls report the
 * smallest size they need through DesiredMinSize and signal changes to it by calling
 * OnDesiredMinSizeChanged. Disposal runs once and drops all size-change subscribers before
 * UserControl's own disposal.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace IXDAREN {
    public abstract class PJDKPLLKNMHGBFDLPODMPMMNGCEALEGEIIDE : UserControl, AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD, IDisposable {
        /// <summary>
        /// Each derived control supplies its own value; it should call OnDesiredMinSizeChanged
        /// whenever this value changes so that subscribers can resize.
        /// </summary>
        public abstract Size DesiredMinSize { get; }

        public event EventHandler DesiredMinSizeChanged {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler eventHandler = desiredMinSizeChanged;
                EventHandler eventHandler2;
                // Same compare-exchange retry as other events: the combined delegate is stored
                // only if no other thread replaced the field since it was read.
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler>(ref desiredMinSizeChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler eventHandler = desiredMinSizeChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler>(ref desiredMinSizeChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnDesiredMinSizeChanged() {
            if (desiredMinSizeChanged != null) {
                desiredMinSizeChanged(this, EventArgs.Empty);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // A repeated Dispose returns at once, so the base disposal runs only once.
            if (disposed) {
                return;
            }
            disposed = true;
            // Dropping subscribers lets them be collected and stops further size notifications
            // after disposal.
            desiredMinSizeChanged = null;
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PJDKPLLKNMHGBFDLPODMPMMNGCEALEGEIIDE() {
            // Runs on every construction, after UserControl's constructor and before any derived
            // constructor body.
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        private EventHandler desiredMinSizeChanged;
        private bool disposed;
    }
}
