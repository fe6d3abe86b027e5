using System;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// Two items of a list traded places: Item1 now stands at Index1 and Item2 at Index2.
    /// </summary>
    public class ListItemsSwappedEventArgs<T> : EventArgs
    {
        public ListItemsSwappedEventArgs(T item1, int index1, T item2, int index2, object list)
        {
            Item1 = item1;
            Index1 = index1;
            Item2 = item2;
            Index2 = index2;
            List = list;
        }

        public T Item1 { get; }
        public int Index1 { get; }
        public T Item2 { get; }
        public int Index2 { get; }
        public object List { get; }
    }
}
