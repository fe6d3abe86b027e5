using System;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// An item of a graph list (a graph of a stack, a line of a graph) with its position.
    /// </summary>
    public class ItemEventArgs<T> : EventArgs
    {
        private readonly T item;
        private readonly int index;

        public ItemEventArgs(T item, int index)
        {
            this.item = item;
            this.index = index;
        }

        public T GetItem()
        {
            return item;
        }

        public int GetIndex()
        {
            return index;
        }
    }
}
