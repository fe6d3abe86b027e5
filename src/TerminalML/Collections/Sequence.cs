namespace TerminalML.Collections
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// An immutable sequence: appending makes a new sequence and leaves the old one as it was.
    /// </summary>
    public interface ISequence<T> : IReadOnlyCollection<T>
    {
    }

    public class EmptySequence<T> : ISequence<T>
    {
        public int Count
        {
            get { return 0; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Enumerable.Empty<T>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The items of the first part followed by those of the second.
    /// </summary>
    public class ConcatenatedSequence<T> : ISequence<T>
    {
        private readonly IReadOnlyCollection<T> first;
        private readonly IReadOnlyCollection<T> second;

        public ConcatenatedSequence(IReadOnlyCollection<T> first, IReadOnlyCollection<T> second)
        {
            this.first = first;
            this.second = second;
        }

        public int Count
        {
            get { return first.Count + second.Count; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return first.Concat(second).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class Sequence
    {
        /// <summary>
        /// A new sequence of the given one followed by a copy of the items, taken now.
        /// </summary>
        public static ISequence<T> AppendAll<T>(ISequence<T> sequence, IEnumerable<T> items)
        {
            return new ConcatenatedSequence<T>(sequence, items.ToList().AsReadOnly());
        }
    }
}
