namespace LogStitcher
{
    /// <summary>
    /// Which file a browse request chooses: one of the two input logs or the output log.
    /// </summary>
    public enum BrowseType
    {
        Log1,
        Log2,
        Output
    }
}
