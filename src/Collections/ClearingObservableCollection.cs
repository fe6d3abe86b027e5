/*
 * Extends ObservableCollection so that a Clearing event fires before ClearItems empties the list,
 * while subscribers can still see the items. Subscriptions to Clearing are held in one delegate
 * field, which the add and remove accessors update with a compare-and-swap loop.
 */
using System;

namespace Collections {
    public class ClearingObservableCollection<T> : System.Collections.ObjectModel.ObservableCollection<T> {
        private EventHandler clearingHandler;

        protected override void ClearItems() {
            // Raised before base.ClearItems so that handlers run while the items are still
            // present; the base call then raises its own Reset notification.
            OnClearing();
            base.ClearItems();
        }

        public event EventHandler Clearing {
            add {
                EventHandler expected;
                EventHandler current = clearingHandler;
                // Retries until no other thread has replaced clearingHandler between the read and
                // the swap. CompareExchange returns the value it found, so equality with expected
                // means the new delegate was stored.
                do {
                    expected = current;
                    EventHandler combined = (EventHandler) Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref clearingHandler, combined, expected);
                } while ((object) current != (object) expected);
            }

            remove {
                EventHandler expected;
                EventHandler current = clearingHandler;
                do {
                    expected = current;
                    EventHandler remaining = (EventHandler) Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref clearingHandler, remaining, expected);
                } while ((object) current != (object) expected);
            }
        }

        protected virtual void OnClearing() {
            if (clearingHandler!= null) {
                clearingHandler(this, EventArgs.Empty);
            }
        }

        public ClearingObservableCollection() {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
