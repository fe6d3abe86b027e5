using System.IO;

namespace Fennoro.Apps.DisplayLog.Log
{
    /// <summary>Finds the info text that belongs to a data file.</summary>
    public interface IInfFileLocator
    {
        /// <summary>The text of the file's .INF beside it, or null when there is none or it can't be read.</summary>
        string TryInfFile(string filename);
    }

    /// <summary>
    /// The info file of a response file is the file of the same name with the .INF extension, in
    /// the same folder.
    /// </summary>
    public class InfFileLocator : IInfFileLocator
    {
        public string TryInfFile(string filename)
        {
            string inf = Path.ChangeExtension(filename, ".INF");
            try
            {
                return File.Exists(inf) ? File.ReadAllText(inf) : null;
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}
