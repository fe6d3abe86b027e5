/*
 * Holds one depth and pressure pair, raises PropertyChanged when either value actually changes,
 * and supports edit transactions. BeginEdit saves both values, CancelEdit writes the saved values
 * back through the property setters so listeners hear the restore, and EndEdit keeps the current
 * values. Handlers are attached and detached without locks.
 */
using System.Collections.Generic;using System;using System.Runtime.CompilerServices;
using System.Collections;using System.ComponentModel;using System.Threading;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB {
    public class DepthPressurePoint : FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE, INotifyPropertyChanged, IEditableObject {
        private float depth;
        private float pressure;
        private PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit; it guards the backup fields so a
        /// second BeginEdit does not overwrite the first saved values.
        /// </summary>
        private bool editing;
        private float backupDepth;
        private float backupPressure;
        public float Depth {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return depth; }
            // An equal value raises nothing. NaN never equals NaN, so assigning NaN to a depth
            // that is already NaN still raises the event.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == depth) { return; } depth = value; OnPropertyChanged(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(34126)); }
        }
        public float Pressure {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return pressure; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == pressure) { return; } pressure = value; OnPropertyChanged(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(34140)); }
        }
        public event PropertyChangedEventHandler PropertyChanged {
            // Retries until CompareExchange confirms no other thread replaced the delegate between
            // the read and the write, so concurrent subscriptions and removals are not lost.
            [MethodImpl(MethodImplOptions.NoInlining)] add { PropertyChangedEventHandler combined, current, previous; do { current = propertyChanged; combined = (PropertyChangedEventHandler)Delegate.Combine(current, value); previous = Interlocked.CompareExchange(ref propertyChanged, combined, current); } while ((object) previous != (object) current); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { PropertyChangedEventHandler combined, current, previous; do { current = propertyChanged; combined = (PropertyChangedEventHandler)Delegate.Remove(current, value); previous = Interlocked.CompareExchange(ref propertyChanged, combined, current); } while ((object) previous != (object) current); }
        }
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged(string propertyName) { if(propertyChanged != null) propertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeginEdit() { if (editing) { return; } backupDepth = depth; backupPressure = pressure; editing = true; }
        /// <summary>
        /// Ignored outside an edit. Restoring through Depth and Pressure rather than the fields
        /// raises change notifications, but only for a value that differs from its backup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelEdit() { if (!editing) { return; } Depth = backupDepth; Pressure = backupPressure; editing = false; }
        /// <summary>
        /// Keeps the edited values by clearing the flag; calling it without BeginEdit does nothing
        /// more than that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndEdit() { editing = false; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepthPressurePoint() { HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE(); }
    }
}
