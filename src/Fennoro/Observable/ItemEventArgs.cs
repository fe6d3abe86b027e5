namespace Fennoro.Observable
{
    /// <summary>
    /// Item event data (item and index) under the accessor names GetItem and GetIndex.
    /// </summary>
    public class ItemEventArgs<T> : ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>
    {
        public ItemEventArgs(T item, int index)
            : base(item, index)
        {
        }

        public T GetItem()
        {
            return Item;
        }

        public int GetIndex()
        {
            return ItemIndex;
        }
    }
}
