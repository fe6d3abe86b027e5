/*
 * Mirrors a source collection into a target list item by item, converting each item with an
 * optional converter. Refresh rebuilds the whole target from the source. The item handlers apply
 * single inserts, removals and replacements at the same index, so they rely on target positions
 * matching source positions one to one. CopyItems makes a one-time copy from a plain enumerable
 * and is refused while a source collection is held. A disposed flag, set by either dispose path,
 * makes every event handler return without acting.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public partial class CollectionSynchronizer<TSrc, TDst> : IDisposable
    {
        private ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> source = null;
        /// <summary>
        /// The list given to SetTarget is stored as it is, and every update writes into that list
        /// directly.
        /// </summary>
        private IList<TDst> target = null;
        /// <summary>
        /// Null means items are cast rather than converted, as shown in Convert.
        /// </summary>
        private readonly Func<TSrc, TDst> converter = null;
        private bool disposed = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CollectionSynchronizer()
            : this(null)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CollectionSynchronizer(Func<TSrc, TDst> converter)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            this.converter = converter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<TDst> GetTarget()
        {
            return target;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetTarget(IList<TDst> value)
        {
            target = value;
            // Setting a target clears it at once and refills it from the current source, if there
            // is one.
            Refresh();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> GetSource()
        {
            return source;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (disposed)
            {
                return;
            }

            // Only Reset is handled here, by a full rebuild; this handler ignores every other
            // action.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                Refresh();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSourceItemReplaced(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<TSrc> e)
        {
            if (disposed)
            {
                return;
            }

            // Index and item are taken from the event unchanged: replacing source index 2
            // overwrites target index 2 with the converted new item, so the target must be at
            // least as long as that index.
            target[e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()] = Convert(e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSourceItemRemoved(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<TSrc> e)
        {
            if (disposed)
            {
                return;
            }

            // Removal needs no conversion; only the index is used.
            target.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSourceItemInserted(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<TSrc> e)
        {
            if (disposed)
            {
                return;
            }

            // Inserting at source index 3 inserts the converted item at target index 3, which
            // keeps both sequences aligned.
            target.Insert(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE(), Convert(e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Refresh()
        {
            // With no target there is nothing to write, and the source is not read.
            if (target == null)
            {
                return;
            }

            target.Clear();

            // With a target but no source, the target stays empty after the clear.
            if (source == null)
            {
                return;
            }

            foreach (TSrc item in source)
            {
                target.Add(Convert(item));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CopyItems(IEnumerable<TSrc> newItems)
        {
            // Refused with InvalidOperationException while a source collection is held.
            if (source != null)
            {
                throw new InvalidOperationException();
            }

            // A null set of new items returns before the clear, so the old target contents stay.
            if (target == null || newItems == null)
            {
                return;
            }

            target.Clear();

            foreach (TSrc item in newItems)
            {
                target.Add(Convert(item));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TDst Convert(TSrc srcVal)
        {
            if (converter != null)
            {
                return converter(srcVal);
            }
            else
            {
                // Without a converter the item is boxed and cast. This works for reference
                // conversions such as string to object, but an int source with a long target
                // throws InvalidCastException, because unboxing needs the exact type.
                return (TDst)(object)srcVal;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            this.Dispose(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~CollectionSynchronizer()
        {
            this.Dispose(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // Both paths set the flag that the event handlers check before they touch the target.
            disposed = true;

            if (disposing)
            {
                // Nothing else is held for release here, so an explicit Dispose only cancels
                // finalization.
                System.GC.SuppressFinalize(this);
            }
        }
    }
}
