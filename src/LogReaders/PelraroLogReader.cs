using Fennoro.Log.Data;
using LogReaders.Protection;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using LogBase = DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG;
using PelraroLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN;
using CptLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EHFJGONEDIGFKFAOKHFFKMDPLKEOMLBAHLIO;
using CptGreggLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GLFPHNCJFKINNCLBHGBKNKGJJIOPJIKCAAEA;
using ILogFileReader = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace LogReaders
{
	using Localization = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ILogVersionDetector;

	/// <summary>
	/// Class for opening PELRARO, CPT and Gregg log files.
	/// </summary>
	public class PelraroLogReader : ILogFileReader
	{
		#region Fields

		/// <summary>
		/// Regular expression that extracts the type designation from the log contents.
		/// </summary>
		private static readonly Regex TypeDesignationRegex;

		/// <summary>
		/// Regular expression that identifies the log file among the archive entries.
		/// </summary>
		private static readonly Regex LogFileNameRegex;

		/// <summary>
		/// Designation strings and their matching log types.
		/// </summary>
		private static readonly Dictionary<string, LogType> Designations;

		/// <summary>
		/// The localization used when parsing log files.
		/// </summary>
		private readonly Localization localization;
        private readonly TagsRepository tagsRepository;
		/// <summary>
		/// The factory method for creating a log object of a given type.
		/// </summary>
		private readonly Func<LogType, PelraroLog> logFactory;

		/// <summary>
		///  The factory method used to create an instance of a CPT log object.
		/// </summary>
		private readonly Func<string, CptLog> cptLogFactory;

		/// <summary>
		/// The factory method for creating a CPT Gregg log object.
		/// </summary>
		private readonly Func<string, CptGreggLog> cptGreggLogFactory;
		#endregion

		#region Construction

		/// <summary>
		/// Initializes the regular expressions and the designation table.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static PelraroLogReader ()
		{
			RuntimeSupport.Bootstrap.Initialize ();
			TypeDesignationRegex = new Regex (StringTable.Get (49116), RegexOptions.Compiled);
			LogFileNameRegex = new Regex (StringTable.Get (49206), RegexOptions.IgnoreCase | RegexOptions.Compiled);
			// Two distinct designations both map to Oip. Every key must be unique or the static
			// constructor throws.
			Designations = new Dictionary<string, LogType>
			{
				{ StringTable.Get (49228), LogType.EC },
				{ StringTable.Get (49256), LogType.Mip },
				{ StringTable.Get (49266), LogType.Hpt },
				{ StringTable.Get (49276), LogType.HptPermeameter },
				{ StringTable.Get (49302), LogType.MipHpt },
				{ StringTable.Get (49320), LogType.OpticalEC },
				{ StringTable.Get (49338), LogType.Oip },
				{ StringTable.Get (49348), LogType.Oip },
				{ StringTable.Get (49358), LogType.FFD },
				{ StringTable.Get (49368), LogType.FFDHpt },
				{ StringTable.Get (49384), LogType.OipHpt }
			};
		}

		/// <summary>
		/// Initalizes the file reader.
		/// </summary>
		/// <param name="localization">The localization used when parsing log files.</param>
		/// <param name="tagsRepository">The repository used to read log and surface event data.</param>
		/// <param name="logFactory">The factory method for creating a log object of a given type.</param>
		/// <param name="cptLogFactory">The factory method for creating a CPT log object.</param>
		/// <param name="cptGreggLogFactory">The factory method for creating a CPT Gregg log object.</param>
		/// <exception cref="ArgumentNullException">Thrown when any argument is null.</exception>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public PelraroLogReader (Localization localization, TagsRepository tagsRepository, Func<LogType, PelraroLog> logFactory, Func<string, CptLog> cptLogFactory, Func<string, CptGreggLog> cptGreggLogFactory)
		{
			RuntimeSupport.Bootstrap.Initialize ();
			// All five dependencies are required. Any null argument throws before a field is
			// assigned.
			if ((localization == null) || (tagsRepository == null) || (logFactory == null) || (cptLogFactory == null) || (cptGreggLogFactory == null))
			{
				throw new ArgumentNullException ();
			}

			this.cptLogFactory = cptLogFactory;
			this.cptGreggLogFactory = cptGreggLogFactory;
			this.localization = localization;
			this.tagsRepository = tagsRepository;
			this.logFactory = logFactory;
		}
		#endregion

		#region Interface Implementations

		/// <summary>
		/// Attempts to open a compressed file containing log data. The archive is extracted
		/// to a temporary directory and the log within it is opened.
		/// </summary>
		/// <param name="filePath">The path to file containing the log data.</param>
		/// <returns>The opened log, or null if no log was recognized.</returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public LogBase OpenCompressedLog (string filePath)
		{
			string tempPath = null;
			LogBase cptLog = null;

			try
			{
				// Generate the temporary file directory.
				do
				{
					// Each pass tries a new random name. A name already taken by a directory or a
					// file is discarded, and the null keeps the loop going until a fresh directory
					// is created.
					tempPath = Path.Combine (
						 Path.GetTempPath (),
						 Path.GetRandomFileName ());
					if (Directory.Exists (tempPath) || File.Exists (tempPath))
					{
						tempPath = null;
						continue;
					}

					Directory.CreateDirectory (tempPath);
				} while (tempPath == null);

				using (var zipFile = new Ionic.Zip.ZipFile (filePath))
				{
					var logFileName = string.Empty;
					var surfaceEventFileName = string.Empty;
					foreach (var entry in zipFile)
					{
						// Entries whose name contains the marker string, or that resolve outside
						// the temporary directory, are never extracted.
						if (!entry.FileName.Contains (StringTable.Get (48772)) && IsInsideDirectory (tempPath, entry.FileName))
						{
							entry.Extract (tempPath);
							// If several entries match, the last one in archive order wins, both
							// here and for the log file name below.
							if (Path.GetExtension (entry.FileName) == StringTable.Get (48784))
							{
								surfaceEventFileName = entry.FileName;
							}
							if (LogFileNameRegex.Match (entry.FileName).Success)
							{
								logFileName = entry.FileName;
							}
						}
					}
					// A surface event file takes precedence over a log file. In that case the
					// whole extracted directory is passed as the path.
					if (surfaceEventFileName != string.Empty)
					{
						cptLog = CreateLog (tempPath, LogType.ShearWave, "", "", filePath);
					}
					else if (logFileName != string.Empty)
					{
						cptLog = OpenExtractedLog (Path.Combine (tempPath, logFileName), filePath);
					}
					// This is the fallback when nothing was recognised or opening returned null.
					// Entries are scanned in archive order and the first matching pattern ends the
					// scan.
					if (cptLog == null)
					{
						foreach (var entry in zipFile)
						{
							if (!IsInsideDirectory (tempPath, entry.FileName))
							{
								continue;
							}
							if (Regex.IsMatch (entry.FileName, StringTable.Get (48798), RegexOptions.IgnoreCase))
							{
								cptLog = OpenLog (Path.Combine (tempPath, entry.FileName));
								if (cptLog != null)
								{
									// The extracted file is deleted in the finally block, so the
									// log must point at the archive instead.
									cptLog.FilePath = filePath;
								}
								break;
							}
							if (Regex.IsMatch (entry.FileName, StringTable.Get (48812), RegexOptions.IgnoreCase))
							{
								cptLog = OpenLog (Path.Combine (tempPath, entry.FileName), LogType.Pelraro);
								cptLog.FilePath = filePath;
								break;
							}
						}
					}
				}
			}
			finally
			{
				// A failure to delete the temporary directory is swallowed so it cannot replace
				// the result or an exception already in flight.
				try
				{
					// The existence check covers the case where a name was chosen but creating the
					// directory threw.
					if (tempPath != null && Directory.Exists (tempPath))
					{
						Directory.Delete (tempPath, true);
					}
				}
				catch
				{
					// Attempt to delete the directory as is possible.
				}
			}

			return cptLog;
		}

		/// <summary>
		/// Attempts to open a log file whose type is identified by the designation in its contents.
		/// </summary>
		/// <param name="filePath">The path to the log file.</param>
		/// <returns>The opened log, or null if the log type was not recognized.</returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public LogBase OpenLog (string filePath)
		{
			var log = tagsRepository.ReadLog (filePath);
			if (log == null)
			{
				return null;
			}

			// The whole file content is searched. Capture group 1 must hold the designation.
			var match = TypeDesignationRegex.Match (log)
				;

			if (match.Success == false)
			{
				return null;
			}

			// The designation lookup is exact and case-sensitive, using the default string
			// comparer.
			var designation = match.Groups [1].Value;
			if (Designations.ContainsKey (designation) == false)
			{
				return null;
			}

			// Surface events are read from a subdirectory next to the log when it exists. If that
			// read returns null, the log opens without them.
			var directory = Path.Combine (Path.GetDirectoryName (filePath), StringTable.Get (48826));
			if (Directory.Exists (directory))
			{
				var surfaceEvents = tagsRepository.ReadSurfaceEvents (directory);
				if (surfaceEvents != null)
				{
					return CreateLog (filePath, Designations [designation], log, surfaceEvents, filePath);
				}
			}

			return CreateLog (filePath, Designations [designation], log, null, filePath);
		}

		/// <summary>
		/// Opens a log file of the given type.
		/// </summary>
		/// <param name="filePath">The path to the log file.</param>
		/// <param name="logType">The log type to open.</param>
		/// <returns>The opened log.</returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public LogBase OpenLog (string filePath, LogType logType)
		{
			// No contents or surface events are supplied, so only the parsed file data is used.
			return CreateLog (filePath, logType, null, null, filePath);
		}

		/// <summary>
		/// Attempts to open a CPT log file.
		/// </summary>
		/// <param name="filePath">The path to the file containing the log data.</param>
		/// <returns>A CptLog abstraction for the parsed log file.</returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public CptLog OpenCptLog (string filePath)
		{
			CptLog log = cptLogFactory (filePath);
			log.FilePath = filePath;
			return log;
		}

		/// <summary>
		/// Determines if a given file is considered to be a type of Pelraro log file.
		/// </summary>
		/// <param name="filePath">The path to the file.</param>
		/// <returns>True if the file is believed to be a Pelraro log that this class can read.
		/// False otherwise.</returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public bool IsLogFile (string filePath)
		{
			if (string.IsNullOrEmpty (filePath))
			{
				return false;
			}

			StreamReader streamReader = new StreamReader (filePath);

			// Leading whitespace is skipped. An empty or all-whitespace file ends with no
			// non-whitespace character, so it returns false.
			int tempPos = 0;
			int tempChar;
			do
			{
				if (streamReader.EndOfStream)
				{
					break;
				}
				tempChar = streamReader.Read ();
				tempPos = tempChar;
			} while (tempChar >= 0 && char.IsWhiteSpace ((char)tempPos));
			streamReader.Dispose ();

			// Only a file whose first non-whitespace character has code 36 ('$') counts as a log.
			return ((char)tempPos) == 36;
		}

		/// <summary>
		/// Attempts to open a CPT Gregg log file.
		/// </summary>
		/// <param name="filePath">The path to file containing the log data.</param>
		/// <returns>A CptGreggLog abstraction for the parsed log file.</returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public CptGreggLog OpenCptGreggLog (string filePath)
		{
			CptGreggLog log = cptGreggLogFactory (filePath);
			log.FilePath = filePath;
			return log;
		}

		/// <summary>
		/// Determines if a given file is considered to be a CPT Gregg log file.
		/// </summary>
		/// <param name="filePath">The path to the file.</param>
		/// <returns>True if the file is believed to be a CPT Gregg log. False otherwise.</returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public bool IsCptGreggLogFile (string filePath)
		{
			if (!File.Exists (filePath))
			{
				return false;
			}

			// Only the path is tested against the pattern. The file content is never read.
			return Regex.IsMatch (filePath, StringTable.Get (48848));
		}

		/// <summary>
		/// Determines if a given file is considered to be a CPT log file.
		/// </summary>
		/// <param name="filePath">The path to the file.</param>
		/// <returns>True if the file is believed to be a Pelraro log with CPT tags that this class can read.
		/// False otherwise.</returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public bool IsCptLogFile (string filePath)
		{
			if (!File.Exists (filePath))
			{
				return false;
			}

			// For this pattern, the first line of the file must contain the marker. An empty file
			// yields null from ReadLine, which becomes an empty string and gives false.
			if (Regex.IsMatch (filePath, StringTable.Get (48862)))
			{
				// FileMode.Open throws if the file disappears after the existence check.
				using (FileStream fileStream = new FileStream (filePath, FileMode.Open))
				{
					using (StreamReader streamReader = new StreamReader (fileStream))
					{
						return (streamReader.ReadLine () ?? string.Empty).Contains (StringTable.Get (48876));
					}
				}
			}
			else if (Regex.IsMatch (filePath, StringTable.Get (48930)) ||
				Regex.IsMatch (filePath, StringTable.Get (48944)))
			{
				return true;
			}
			else if (Regex.IsMatch (filePath, StringTable.Get (48958)))
			{
				return true;
			}

			return false;
		}
		#endregion

		#region Implementation

		// The loader's members, as the program calls them: the archive, the CPT files found by
		// their path, the logs found by their designation, and a log of a chosen type.
		LogBase ILogFileReader.NPHELJPBDNDDGABCGHNOLJAPABBPAMOONHKG (string filePath) => OpenCompressedLog (filePath);

		bool ILogFileReader.EKDALNFENNNGIMIOJPIIMNDAENBCAGNINHGN (string filePath) => IsCptLogFile (filePath) || IsCptGreggLogFile (filePath);

		bool ILogFileReader.IsPelraroLog (string filePath) => IsLogFile (filePath);

		LogBase ILogFileReader.HLMBLAPLEEEKHEDAMEHANJEEKDGBJEMEJCHC (string filePath) => IsCptGreggLogFile (filePath) ? (LogBase)OpenCptGreggLog (filePath) : OpenCptLog (filePath);

		LogBase ILogFileReader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG (string filePath) => OpenLog (filePath);

		LogBase ILogFileReader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG (string filePath, LogType logType) => OpenLog (filePath, logType);

		/// <summary>
		/// Determines whether an archive entry name resolves to a location within the given directory.
		/// </summary>
		/// <param name="baseDirectory">The directory the entry is extracted to.</param>
		/// <param name="entryName">The name of the archive entry.</param>
		/// <returns>True if the entry stays within the directory. False otherwise.</returns>
		private static bool IsInsideDirectory (string baseDirectory, string entryName)
		{
			// The trailing separator stops a sibling folder whose name begins with the same text
			// from passing the prefix test. For example, "C:\Temp\ab" becomes "C:\Temp\ab\", so
			// "C:\Temp\abc\x.txt" is rejected.
			var basePath = Path.GetFullPath (baseDirectory).TrimEnd (Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			var fullPath = Path.GetFullPath (Path.Combine (baseDirectory, entryName));
			// The comparison ignores case because Windows paths do. Entries such as "..\x" resolve
			// outside the base and fail here.
			return fullPath.StartsWith (basePath, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// A convenience method for opening a log file extracted from an archive.
		/// </summary>
		/// <param name="filePath">The path to the extracted file.</param>
		/// <param name="originalFilePath">The path to the archive the file came from.</param>
		/// <returns>An abstracted log representation of the file or null if
		/// the log file was not of a valid type.</returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		private LogBase OpenExtractedLog (string filePath, string originalFilePath)
		{
			// The whole file is read into memory. The same text is both matched and passed on as
			// the log contents.
			StreamReader sr = new StreamReader (filePath);
			var typeDesignation = StringTable.Get (48972);
			var finalPass = sr.ReadToEnd ();
			sr.Close ();

			Match match = TypeDesignationRegex.Match (finalPass);
			if (!match.Success || !Designations.ContainsKey (match.Groups [1].Value))
			{
				return null;
			}

			var type = Designations [match.Groups [1].Value];
			// Types without a case keep the initial extension set above.
			switch (type)
			{
				case LogType.HptPermeameter:
					typeDesignation = StringTable.Get (48982);
					break;
				case LogType.Mip:
					typeDesignation = StringTable.Get (48992);
					break;
				case LogType.Hpt:
					typeDesignation = StringTable.Get (49002);
					break;
				case LogType.EC:
					typeDesignation = StringTable.Get (49012);
					break;
				case LogType.MipHpt:
					typeDesignation = StringTable.Get (49020);
					break;
				case LogType.OpticalEC:
					typeDesignation = StringTable.Get (49030);
					break;
				case LogType.Oip:
					typeDesignation = StringTable.Get (49040);
					break;
				case LogType.OipHpt:
					typeDesignation = StringTable.Get (49050);
					break;
				case LogType.FFD:
					typeDesignation = StringTable.Get (49062);
					break;
				case LogType.FFDHpt:
					typeDesignation = StringTable.Get (49072);
					break;
				default:
					break;
			}
			// Only the extension of the extracted path is swapped. The parser picks its format
			// from the type-specific extension.
			return CreateLog (
				Path.ChangeExtension (filePath, typeDesignation), 
				type, 
				finalPass, 
				null, 
				originalFilePath);
		}

		/// <summary>
		/// A convience method for creating an abstracted log object around a file.
		/// </summary>
		/// <param name="filePath">The path to the file.</param>
		/// <param name="logType">The Pelraro log type to create.</param>
		/// <returns>An abstracted log representation of the file or null if
		/// the log file was not of a valid type or (unknown) data in a field.</returns>
		[MethodImpl (MethodImplOptions.NoInlining)]
		private LogBase CreateLog (string filePath, LogType logType, string log, string surfaceEvents, string originalFilePath)
		{
			// A parse failure throws InvalidDataException rather than returning null.
			var file = LogFileParser.Parse (localization, filePath, logType);
			if (file == null)
			{
				throw new InvalidDataException (StringTable.Get (49084));
			}

			var pelraro = logFactory (logType);
			pelraro.InitLog (filePath, file, log, surfaceEvents, originalFilePath);
			// This runs after InitLog, so FilePath always ends up as the original path, such as
			// the archive, and not the parsed file.
			pelraro.FilePath = originalFilePath;
            return pelraro;
		}
		#endregion
	}
}
