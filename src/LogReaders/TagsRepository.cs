using System.IO;
using System.Linq;

namespace LogReaders
{
    /// <summary>
    /// Reads the texts the log reader hands to a log: the log file's own text (where its type
    /// designation and header tags are) and the surface events kept beside it.
    /// </summary>
    public class TagsRepository
    {
        /// <summary>
        /// The whole text of the log file, or null when there is no such file.
        /// </summary>
        public string ReadLog(string filePath)
        {
            return File.Exists(filePath) ? File.ReadAllText(filePath) : null;
        }

        /// <summary>
        /// The texts of the surface event files in the directory, in name order, or null when
        /// it holds none.
        /// </summary>
        public string ReadSurfaceEvents(string directory)
        {
            string[] files = Directory.GetFiles(directory).OrderBy(f => f).ToArray();
            if (files.Length == 0)
            {
                return null;
            }
            return string.Concat(files.Select(File.ReadAllText));
        }
    }
}
