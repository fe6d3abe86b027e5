/*
 * Supplies display titles for a log format's detector columns, which it keeps in three lists of
 * four: the value, max and min columns for each detector. A column's title is built from the
 * matching name held by a detector presenter, and the column's own name is used when that entry is
 * empty. The constructor resolves the columns from the format, and Initialize then attaches the
 * presenter and the value provider proxy. Initialize must run before a title is asked for a
 * detection column. When the presenter reports a changed entry, ValueTypeTitleChanged is raised
 * for each column at that position that the proxy provides.
 */
namespace Fennoro.Log.Util
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Data;
    using Util;
    using Fennoro.Log.ComponentModel;
    using Fennoro.Log.Resources;
    using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
    using IValueTypeTitleProvider = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.IValueTypeTitleProvider;
    using DetectorNamesPresenter = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.IDetectorList;
    using ValueProviderProxy = DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI;
    using LogFormat = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
    using ColumnValueType = DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;
    using LogValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
    using ValueTypeEventArgs = DRARENEX.EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK;

    public class DetectorColumnTitleProvider : IValueTypeTitleProvider
    {
        /// <summary>
        /// Position i in each of the three lists belongs to detector i, which is also the index
        /// used on the presenter. The lists are wrapped read-only and are filled only once, in the
        /// constructor.
        /// </summary>
        private readonly System.Collections.Generic.IList<ColumnValueType> detectionColumns;
        private readonly System.Collections.Generic.IList<ColumnValueType> maxDetectionColumns;
        private readonly System.Collections.Generic.IList<ColumnValueType> minDetectionColumns;
        /// <summary>
        /// Stays null until Initialize is called, and FormatTitle reads it without a check.
        /// </summary>
        private DetectorNamesPresenter presenter;
        private ValueProviderProxy providerProxy;
        private readonly LogFormat format;
        /// <summary>
        /// Backing delegate for ValueTypeTitleChanged, changed only through compare-exchange loops
        /// in the event accessors.
        /// </summary>
        private System.EventHandler<ValueTypeEventArgs> valueTypeTitleChanged;

        /// <summary>
        /// Rejects a null format before any other work. Each list is then built by looking up the
        /// ColumnType members, in detector order 1 to 4, in the collection the format returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetectorColumnTitleProvider(LogFormat format) {
            #region Method Body

            // Null arguments are not permitted.
            if (format == null) throw new System.ArgumentNullException();

            // Store the format instance for later use.
            this.format = format;

            // Initialize the list of detection value columns.
            this.detectionColumns = new[] { ColumnType.Det1, ColumnType.Det2, ColumnType.Det3, ColumnType.Det4 }
                .Select(columnType => this.format.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[columnType]).ToList().AsReadOnly();

            // Initialize the list of max detection columns.
            this.maxDetectionColumns = new[] { ColumnType.Det1Max, ColumnType.Det2Max, ColumnType.Det3Max, ColumnType.Det4Max }
                .Select(columnType => this.format.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[columnType]).ToList().AsReadOnly();

            // Initialize the list of min detection columns.
            this.minDetectionColumns = new[] { ColumnType.Det1Min, ColumnType.Det2Min, ColumnType.Det3Min, ColumnType.Det4Min }
                .Select(columnType => this.format.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[columnType]).ToList().AsReadOnly();

            #endregion
        }

        /// <summary>
        /// Subscribes to the presenter before storing the proxy. A null presenter therefore fails
        /// at the subscription, and providerProxy is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(DetectorNamesPresenter presenter,
            ValueProviderProxy providerProxy) {
            #region Method Body
            
            // Store the presenter of the target log instance.
            this.presenter = presenter;
            this.presenter.ItemChanged += this.OnPresenterItemChanged;
            
            // Store the provider proxy instance for later use.
            this.providerProxy = providerProxy;

            #endregion
        }

        /// <summary>
        /// Checks the value columns first, then the max columns, then the min columns, and the
        /// first match wins. For example, the third entry of maxDetectionColumns gives index 2, so
        /// the title is built from presenter[2]. A value type that is not a column, or is in none
        /// of the lists, gets its own Name. A null argument fails when Name is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetValueTypeTitle(LogValueType valueType) {
            #region Method Body

            // Cast the value type reference to a column type instance and exit if casting fails.
            ColumnValueType columnType = valueType as ColumnValueType;
            if (columnType != null) {
                int index;

                // Check if the column type is a detection column.
                index = this.detectionColumns.IndexOf(columnType);
                if (index >= 0) return GetDetectionTitle(index);

                // Check if the column type is a max detection column.
                index = this.maxDetectionColumns.IndexOf(columnType);
                if (index >= 0) return GetMaxDetectionTitle(index);

                // Check if the column type is a min detection column.
                index = this.minDetectionColumns.IndexOf(columnType);
                if (index >= 0) return GetMinDetectionTitle(index);
            }

            return valueType.Name;

            #endregion
        }

        public event System.EventHandler<ValueTypeEventArgs> ValueTypeTitleChanged {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                #region Event Adder Body

                // Lock-free add: combines the handler with a snapshot of the field and stores the
                // result only if the field still holds that snapshot. Otherwise it retries with
                // the value CompareExchange returned, so a concurrent add or remove is not lost.
                System.EventHandler<ValueTypeEventArgs> previousHandler = this.valueTypeTitleChanged;
                System.EventHandler<ValueTypeEventArgs> currentHandler;

                do {
                    currentHandler = previousHandler;
                    System.EventHandler<ValueTypeEventArgs> newHandler = (System.EventHandler<ValueTypeEventArgs>)System.Delegate.Combine(currentHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.valueTypeTitleChanged, newHandler, currentHandler);
                } while (previousHandler != currentHandler);

                #endregion
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                #region Event Remover Body

                // Uses the same retry loop as add, with Delegate.Remove. Removing a handler that
                // was never attached leaves the list as it was.
                System.EventHandler<ValueTypeEventArgs> previousHandler = this.valueTypeTitleChanged;
                System.EventHandler<ValueTypeEventArgs> currentHandler;

                do {
                    currentHandler = previousHandler;
                    System.EventHandler<ValueTypeEventArgs> newHandler = (System.EventHandler<ValueTypeEventArgs>)System.Delegate.Remove(currentHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.valueTypeTitleChanged, newHandler, currentHandler);
                } while (previousHandler != currentHandler);

                #endregion
            }
        }

        /// <summary>
        /// Sends this provider as the sender and wraps the changed value type in the event
        /// arguments. Nothing is raised when no handler is attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnValueTypeTitleChanged(LogValueType valueType) {
            #region Method Body

            // Raise the 'ValueTypeTitleChanged' event if an event handler has been attached.
            if (this.valueTypeTitleChanged != null)
                this.valueTypeTitleChanged(this,
                    new ValueTypeEventArgs((LogValueType)valueType));

            #endregion
        }

        /// <summary>
        /// Each of the three title helpers pairs its column list with its own format string from
        /// the resource table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetDetectionTitle(int index) {
            #region Method Body

            return this.FormatTitle(index, this.detectionColumns,
                Strings.Get(55958));

            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetMaxDetectionTitle(int index) {
            #region Method Body

            return this.FormatTitle(index, this.maxDetectionColumns,
                Strings.Get(55968));

            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetMinDetectionTitle(int index) {
            #region Method Body

            return this.FormatTitle(index, this.minDetectionColumns,
                Strings.Get(55986));

            #endregion
        }

        /// <summary>
        /// A non-empty presenter name is passed as the single argument to String.Format. For
        /// example, if presenter[1] is null or empty, the result is cols[1].Name with no formatting
        /// at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatTitle(int index, System.Collections.Generic.IList<ColumnValueType> cols, string formatString) {
            if (!System.String.IsNullOrEmpty(this.presenter[index]))
                return System.String.Format(formatString, this.presenter[index]);
            return cols[index].Name;
        }

        /// <summary>
        /// Uses the changed item's index on all three lists, in the order value, max, min. An index
        /// outside 0 to 3 makes the list indexer throw ArgumentOutOfRangeException. Each column
        /// raises the event only if the stored proxy provides it, so up to three events can follow
        /// one name change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPresenterItemChanged(object sender, ItemChangedEventArgs<System.String> e) {
            if (ValueTypeHelper.IsProvidedBy(this.detectionColumns[e.ItemIndex], this.providerProxy)) {
                this.OnValueTypeTitleChanged(this.detectionColumns[e.ItemIndex]);
            }

            if (ValueTypeHelper.IsProvidedBy(this.maxDetectionColumns[e.ItemIndex], this.providerProxy)) {
                this.OnValueTypeTitleChanged(this.maxDetectionColumns[e.ItemIndex]);
            }

            if (ValueTypeHelper.IsProvidedBy(this.minDetectionColumns[e.ItemIndex], this.providerProxy)) {
                this.OnValueTypeTitleChanged(this.minDetectionColumns[e.ItemIndex]);
            }
        }
    }
}
