using System.Collections.Specialized;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public partial class CollectionSynchronizer<TSrc, TDst>
    {
        /// <summary>
        /// Follows a new source list: the old one's events are let go, the new one's inserts,
        /// removals, replacements and resets are applied to the target, which is rebuilt now.
        /// </summary>
        public void NINHECFAKJOAJCKGOPDDHOAAFOEHDLKIHBII(ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> value)
        {
            if (source != null)
            {
                source.ItemInserted -= OnSourceItemInserted;
                source.ItemRemoved -= OnSourceItemRemoved;
                source.ItemChanged -= OnSourceItemReplaced;
                source.CollectionChanged -= OnSourceCollectionChanged;
            }
            source = value;
            if (source != null)
            {
                source.ItemInserted += OnSourceItemInserted;
                source.ItemRemoved += OnSourceItemRemoved;
                source.ItemChanged += OnSourceItemReplaced;
                source.CollectionChanged += OnSourceCollectionChanged;
            }
            Refresh();
        }
    }
}
