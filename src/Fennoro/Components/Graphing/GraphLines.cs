using System;
using System.Collections;
using System.Collections.Generic;
using MELTALIO;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// The ordered lines of a graph. Lines added to an owned list are drawn by its graph; the
    /// stacked graph keeps an unowned list gathering the lines of its graphs.
    /// </summary>
    public class GraphLines : IGraphLineCollection
    {
        private readonly List<IGraphLine> lines = new List<IGraphLine>();
        private readonly SingleLineGraph owner;


        public GraphLines()
        {
        }

        public GraphLines(SingleLineGraph owner)
        {
            this.owner = owner;
        }

        public event EventHandler<ItemEventArgs<IGraphLine>> ItemAdded;
        public event EventHandler<ItemEventArgs<IGraphLine>> ItemRemoved;
        public event EventHandler Cleared;
        public event EventHandler Clearing;
        public event EventHandler Sorted;

        public SingleLineGraph GetOwner()
        {
            return owner;
        }

        public IXYGraph Parent
        {
            get { return owner; }
        }

        public int Count
        {
            get { return lines.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>The line at an index (the indexer under the name the main window calls).</summary>
        public IGraphLine NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(int index) { return this[index]; }

        public IGraphLine this[int index]
        {
            get { return lines[index]; }
            set
            {
                IGraphLine old = lines[index];
                Release(old);
                OnItemRemoved(old, index);
                lines[index] = value;
                Adopt(value);
                OnItemAdded(value, index);
            }
        }

        public IGraphLine GetItem(int index)
        {
            return lines[index];
        }

        /// <summary>
        /// Creates a line with the next default colour and adds it at the end.
        /// </summary>
        public IGraphLine Add()
        {
            // The program's line class (the log viewers, main form and print code read every line of
            // a collection as it).
            GraphLine line = new MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA(owner);
            line.SetDefaultColor(lines.Count);
            line.Order = lines.Count;
            Add(line);
            return line;
        }

        /// <summary>
        /// Adds a new line (as Add()) of the line class the shear-wave plot keeps.
        /// </summary>
        public MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF()
        {
            var line = new MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA(owner);
            line.SetDefaultColor(lines.Count);
            line.Order = lines.Count;
            Add(line);
            return line;
        }

        public void Add(IGraphLine line)
        {
            Insert(lines.Count, line);
        }

        public void Insert(int index, IGraphLine line)
        {
            if (line == null) throw new ArgumentNullException("line");
            lines.Insert(index, line);
            Adopt(line);
            OnItemAdded(line, index);
        }

        public bool Remove(IGraphLine line)
        {
            int index = lines.IndexOf(line);
            if (index < 0) return false;
            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            IGraphLine line = lines[index];
            lines.RemoveAt(index);
            Release(line);
            OnItemRemoved(line, index);
        }

        public void Clear()
        {
            if (Clearing != null) Clearing(this, EventArgs.Empty);
            foreach (IGraphLine line in lines) Release(line);
            lines.Clear();
            if (Cleared != null) Cleared(this, EventArgs.Empty);
            Redraw();
        }

        public bool Contains(IGraphLine line)
        {
            return lines.Contains(line);
        }

        public int IndexOf(IGraphLine line)
        {
            return lines.IndexOf(line);
        }

        public void CopyTo(IGraphLine[] array, int arrayIndex)
        {
            lines.CopyTo(array, arrayIndex);
        }

        public IEnumerator<IGraphLine> GetEnumerator()
        {
            return lines.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return lines.GetEnumerator();
        }

        /// <summary>
        /// Adds one point at x to each line: y[i] goes to line i.
        /// </summary>
        public void AddPoints(float x, params float[] y)
        {
            for (int i = 0; i < y.Length && i < lines.Count; i++)
                lines[i].Add(x, y[i]);
        }

        /// <summary>
        /// Puts the lines in the order of their Order values (equal values keep their places).
        /// </summary>
        public void Sort()
        {
            List<IGraphLine> sorted = new List<IGraphLine>(lines);
            int[] index = new int[sorted.Count];
            for (int i = 0; i < index.Length; i++) index[i] = i;
            Array.Sort(index, (a, b) =>
            {
                int c = sorted[a].Order.CompareTo(sorted[b].Order);
                return c != 0 ? c : a.CompareTo(b);
            });
            lines.Clear();
            foreach (int i in index) lines.Add(sorted[i]);
            if (Sorted != null) Sorted(this, EventArgs.Empty);
            Redraw();
        }

        /// <summary>
        /// Sorts and then numbers the Order values 0, 1, 2… in list order, so a line given an
        /// Order past the last one moves to the end.
        /// </summary>
        public void ResetOrder()
        {
            Sort();
            for (int i = 0; i < lines.Count; i++)
                lines[i].Order = i;
        }

        private void Adopt(IGraphLine line)
        {
            GraphLine gl = line as GraphLine;
            if (gl != null && owner != null) gl.SetOwner(owner, this);
            Redraw();
        }

        /// <summary>
        /// A removed line keeps its owner, so code handling the removal can still reach the
        /// graph it came from.
        /// </summary>
        private void Release(IGraphLine line)
        {
            Redraw();
        }

        private void Redraw()
        {
            if (owner == null) return;
            owner.DataIsValid = false;
            owner.Invalidate();
        }

        private void OnItemAdded(IGraphLine line, int index)
        {
            if (ItemAdded != null) ItemAdded(this, new ItemEventArgs<IGraphLine>(line, index));
        }

        private void OnItemRemoved(IGraphLine line, int index)
        {
            if (ItemRemoved != null) ItemRemoved(this, new ItemEventArgs<IGraphLine>(line, index));
        }
    }
}
