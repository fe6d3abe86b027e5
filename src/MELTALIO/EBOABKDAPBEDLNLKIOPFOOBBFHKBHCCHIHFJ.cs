namespace MELTALIO
{
    /// <summary>
    /// A graph's line list under the name the log layers use; GraphLines implements it.
    /// </summary>
    public interface EBOABKDAPBEDLNLKIOPFOOBBFHKBHCCHIHFJ : IGraphLineCollection
    {
    }
}
