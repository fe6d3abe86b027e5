using System;
using System.Collections.Generic;

namespace CALLETO
{
    /// <summary>
    /// One handle over many: disposing it disposes each handle of the list once, in order.
    /// </summary>
    public sealed class HONDMMDHFHELMMIEIJPNIHHEDBCIBKGCMFNF : IDisposable
    {
        private readonly List<IDisposable> items;

        public HONDMMDHFHELMMIEIJPNIHHEDBCIBKGCMFNF(List<IDisposable> items)
        {
            if (items == null)
                throw new ArgumentNullException();
            this.items = items;
        }

        public void Dispose()
        {
            foreach (IDisposable item in items.ToArray())
                item.Dispose();
            items.Clear();
        }
    }
}
