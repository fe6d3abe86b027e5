using System.Drawing;

namespace IXDAREN
{
    /// <summary>
    /// Supplies the icon of the program's windows.
    /// </summary>
    public interface BDEPHFNDGKOAPNPEPJAOKDJBFPCBEJJNDBIN
    {
        Icon GetIcon();
    }
}
