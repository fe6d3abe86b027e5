/*
 * Indexable list of graph lines that raises events on add, remove, clear, clearing and sort. It
 * knows its parent graph and can create a new line.
 */
using System;
using System.Collections.Generic;
using MELTALIO;

namespace MELTALIO
{
    public interface IGraphLineCollection : ICollection<MELTALIO.IGraphLine>, IList<MELTALIO.IGraphLine>, System.Collections.IEnumerable, IEnumerable<MELTALIO.IGraphLine>
    {
        event EventHandler<Fennoro.Components.Graphing.ItemEventArgs<MELTALIO.IGraphLine>> ItemAdded;
        event EventHandler<Fennoro.Components.Graphing.ItemEventArgs<MELTALIO.IGraphLine>> ItemRemoved;
        event EventHandler Cleared;
        event EventHandler Clearing;
        event EventHandler Sorted;
        MELTALIO.IXYGraph Parent { get; }
        MELTALIO.IGraphLine Add();
        /// <summary>
        /// The params array lets one call pass any number of Y values for a single X, for example
        /// AddPoints(1f, 2f, 3f).
        /// </summary>
        void AddPoints(float x, params float[] y);
        void Sort();
        void ResetOrder();
    }
}
