namespace IXDAREN
{
    /// <summary>
    /// The single user-permissions object the container hands out (UnityConfiguration).
    /// </summary>
    public class IKILKAACHADBECAANGPIOJIHGPKCPKLHOIMG : GHGEGCCIFFGMLDBMKLHMAPHFLKFEHONBIBDI
    {
    }
}
