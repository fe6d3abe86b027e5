/*
 * Adds LINQ-style helpers to ToolStripItemCollection: batch insertion, lookup by predicate or by
 * Tag value, and filtering or projection over its items as ToolStripItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IXDAREN
{
    public static class ToolStripItemCollectionExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InsertRange(this ToolStripItemCollection collection, int index, IEnumerable<ToolStripItem> items)
        {
            foreach (var i in items)
            {
                // The index is advanced after each insert, so the items keep their order.
                // Inserting x and y at 2 puts x at 2 and y at 3, and pushes the earlier occupants
                // of those positions down.
                collection.Insert(index++, i);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ToolStripItem FirstItem(this ToolStripItemCollection collection, Func<ToolStripItem, bool> pred)
        {
            // Throws InvalidOperationException when no item matches, whereas FirstItemOrDefault
            // returns null.
            return collection.Cast<ToolStripItem>().First(pred);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ToolStripItem FirstItemOrDefault(this ToolStripItemCollection collection, Func<ToolStripItem, bool> pred)
        {
            return collection.Cast<ToolStripItem>().FirstOrDefault(pred);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IndexOfFirst(this ToolStripItemCollection collection, Func<ToolStripItem, bool> pred)
        {
            return ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.CJGIPJIEGDOLCBBKGFGEBIOHBLEACLAHNHOA.DAEGNKJLNEKOIBDKMIKGEPFNEEFKMOHFBNFN(collection.Cast<ToolStripItem>(), pred);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IndexOfTag<T>(this ToolStripItemCollection collection, T tag)
        {
            // Items whose Tag is null or is not a T are skipped before the comparison. Values are
            // then compared with the default equality comparer for T, so equal values match and
            // not only the same instance.
            return collection.IndexOfFirst(tsi => tsi.Tag is T && EqualityComparer<T>.Default.Equals((T)tag, (T)tsi.Tag));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<ToolStripItem> TakeItemsWhile(this ToolStripItemCollection collection, Func<ToolStripItem, bool> pred)
        {
            // Lazy: nothing is read until the result is enumerated, and reading stops at the first
            // item that fails the predicate.
            return collection.Cast<ToolStripItem>().TakeWhile(pred);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ToolStripItem FindItemByTag<T>(this ToolStripItemCollection collection, T tag)
        {
            // Uses the same Tag match as IndexOfTag, but returns the item itself, or null when no
            // item matches.
            return collection.FirstItemOrDefault(tsi => tsi.Tag is T && EqualityComparer<T>.Default.Equals((T)tag, (T)tsi.Tag));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<ToolStripItem> WhereItems(this ToolStripItemCollection collection, Func<ToolStripItem, bool> predicate)
        {
            return collection.Cast<ToolStripItem>().Where(predicate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<T> SelectItems<T>(this ToolStripItemCollection collection, Func<ToolStripItem, T> selector)
        {
            return collection.Cast<ToolStripItem>().Select(selector);
        }
    }
}
