using System;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// An item of a graph list (a graph of a stack, a line of a graph) with its position. It
    /// is the collections' item event, so handlers written for that one take it too.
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
