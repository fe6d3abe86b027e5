namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The pair the .inf header parse keeps per line: the header-entry match and the date-line match
    /// (the anonymous type of the compiled query, under the name the decompiled code gives it).
    /// </summary>
    internal sealed class aa<TSimpleMatch, TDateMatch>
    {
        public aa(TSimpleMatch simpleMatch, TDateMatch dateMatch)
        {
            SimpleMatch = simpleMatch;
            DateMatch = dateMatch;
        }

        public TSimpleMatch SimpleMatch { get; }

        public TDateMatch DateMatch { get; }
    }
}
