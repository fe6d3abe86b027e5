using System.Globalization;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Builds a dissipation log from a path, linked to its parent set, using the given number
    /// format.
    /// </summary>
    public interface IDissipationLogReader
    {
        NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK ReadDissipationLog(string p0, IDissipationLogSet p1, NumberFormatInfo p2);
    }
}
