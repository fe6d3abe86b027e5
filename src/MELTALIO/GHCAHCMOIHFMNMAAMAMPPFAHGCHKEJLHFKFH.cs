using Fennoro.Components.Graphing;

namespace MELTALIO
{
    /// <summary>
    /// The graph line list under the name the print and log layers create it by.
    /// </summary>
    public class GHCAHCMOIHFMNMAAMAMPPFAHGCHKEJLHFKFH : GraphLines
    {
        public GHCAHCMOIHFMNMAAMAMPPFAHGCHKEJLHFKFH()
        {
        }
    }
}
