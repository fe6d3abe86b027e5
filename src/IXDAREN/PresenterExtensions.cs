/*
 * Adds each element of a sequence, in order, to a presenter's Items and returns the same
 * presenter, so the call can be chained after Initialize.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace IXDAREN
{
    public static class PresenterExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<T> AddItems<T>(this OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<T> presenter, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                presenter.Items.Add(item);
            }
            return presenter;
        }
    }
}
