using System.IO;

namespace Fennoro.Utility
{
	public static class TempDirectory
	{
		/// <summary>
		/// Creates a new empty folder under the user's temporary folder and returns its path; the
		/// caller deletes it when done.
		/// </summary>
		public static string Create()
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
