namespace IXDAREN
{
    /// <summary>
    /// The user permissions handed to the graph presenters (as userPermissions / parentPresenter);
    /// no member of it is read in the program.
    /// </summary>
    public interface GHGEGCCIFFGMLDBMKLHMAPHFLKFEHONBIBDI
    {
    }
}
