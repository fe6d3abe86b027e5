namespace Utilities
{
    /// <summary>File-name helpers.</summary>
    public static class FileNameHelper
    {
        /// <summary>The file name of a path, without its directory.</summary>
        public static string GetFileName(string path) => System.IO.Path.GetFileName(path);
    }
}
