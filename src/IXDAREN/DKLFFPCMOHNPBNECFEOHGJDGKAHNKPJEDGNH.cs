using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IXDAREN
{
    /// <summary>
    /// The items of a tool strip collection that match a predicate
    /// (<see cref="ToolStripItemCollectionExtensions.WhereItems"/>).
    /// </summary>
    public static class DKLFFPCMOHNPBNECFEOHGJDGKAHNKPJEDGNH
    {
        public static IEnumerable<ToolStripItem> AEMCBGHANNMHHFKIMPMLPKJCJAAEHDHJPGMP(ToolStripItemCollection collection, Func<ToolStripItem, bool> predicate)
        {
            return collection.WhereItems(predicate);
        }
    }
}
