/*
 * Converts plain enumerables into ISequence values and joins two sequences. Inputs that already
 * implement ISequence are reused rather than converted.
 */
namespace TerminalML.Collections
{
    using System.Collections.Generic;

    public static class SequenceExtensions
    {
        public static ISequence<T>
            ToSequence<T>(
            this IEnumerable<T> enumerable)
        {
            // Builds the result by appending every element to a fresh empty sequence.
            return Sequence.AppendAll(
                new EmptySequence<T>(), enumerable);
        }

        public static ISequence<T>
            ConcatSequences<T>(
            this IEnumerable<T> coll1,
            IEnumerable<T> coll2)
        {
            // Only inputs that are not already an ISequence get converted.
            var obj = coll1 as ISequence<T> ??
                ToSequence(coll1);

            var arg = coll2 as ISequence<T> ??
                ToSequence(coll2);

            return new ConcatenatedSequence<T>(obj, arg);
        }
    }
}
