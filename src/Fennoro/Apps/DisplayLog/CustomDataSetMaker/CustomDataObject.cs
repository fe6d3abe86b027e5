/*
 * Holds a project's custom data (named custom columns, an elevation pair, SWL data sets from
 * dissipation tests and manual entry, and shear wave data sets) and stores it as JSON inside the
 * zip archive at FilePath. FromFile extracts the entry named after the archive into a temporary
 * directory. It deserializes the text as JSON or passes it to a line-by-line parser for an older
 * text layout. Each Load method picks a set by its stored default or through an editor dialog and
 * remembers the chosen name. The matching Save method offers that name, stores the set and
 * rewrites the archive entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using Ionic.Zip;
using Fennoro.Apps.DisplayLog.Interfaces;
using Fennoro.Apps.DisplayLog.Dialogs;
using Fennoro.Apps.DisplayLog.Protection;
using Fennoro.Log.Data.CustomDataSets;
using Fennoro.Log.Data.Dissipation;
using Newtonsoft.Json;
using Fennoro.Utility;
using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog.CustomDataSetMaker {
	public class CustomDataObject : ICustomDataObject {
		private IDictionary<string, CustomColumnObject> _customColumns;
		private CustomElevationObject _elevation;
		private CustomSwlObject _swl;
		private CustomShearWaveObject _shearWave;
		private string _filePath;
		/// <summary>
		/// The three _loaded fields hold the set name last chosen by the matching Load method. They
		/// are not constructor parameters, so after FromFile they stay null until a Load runs, and
		/// the save dialogs then start with no suggested name.
		/// </summary>
		private string _loadedSwlDataSet;
		private string _loadedManualSwlDataSet;
		private string _loadedShearWaveDataSet;

		public IDictionary<string, CustomColumnObject> CustomColumns {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _customColumns;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => _customColumns = value;
		}

		public CustomElevationObject Elevation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _elevation;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => _elevation = value;
		}

		public CustomSwlObject Swl {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _swl;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => _swl = value;
		}

		public CustomShearWaveObject ShearWave {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _shearWave;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => _shearWave = value;
		}

		public string FilePath {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _filePath;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => _filePath = value;
		}
		
		/// <summary>
		/// Json.NET builds instances through this constructor, matching JSON properties to
		/// parameters by name. Any argument may be null; Empty and the early returns of FromFile
		/// rely on that.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonConstructor]
		public CustomDataObject(string filePath, Dictionary<string, CustomColumnObject> customColumns, CustomElevationObject elevation, CustomSwlObject swl, CustomShearWaveObject shearWave) {
			FilePath = filePath;
			CustomColumns = customColumns;
			Elevation = elevation;
			Swl = swl;
			ShearWave = shearWave;
		}

		// Write object to file
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteToFile() {
			// The JSON goes to a file in a fresh temporary directory first because UpdateFile
			// takes a file from disk. The entry is named after the archive's file name with its
			// extension changed.
			var tmpPath = TempDirectory.Create();
			var tmpFile = Path.Combine(tmpPath, Path.GetFileName(Path.ChangeExtension(FilePath, ProtectedStrings.Get(59158))));
			File.WriteAllText(tmpFile, JsonConvert.SerializeObject(this));

			using (ZipFile zip = new ZipFile(FilePath)) {
				// An empty directory path puts the entry at the archive root, and UpdateFile
				// replaces any entry of the same name, so each write overwrites the earlier JSON
				// rather than adding a copy.
				zip.UpdateFile(tmpFile, "");
				zip.Save();
			}

			// The temporary directory is removed only after the zip has been saved and disposed,
			// because Save reads the temporary file.
			Directory.Delete(tmpPath, true);
		}

		// Creates an empty object
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ICustomDataObject Empty() => new CustomDataObject(null, null, null, null, null);

		// Reads an object from its path
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ICustomDataObject FromFile(string path) {
			// A path with any other extension yields an object carrying only FilePath, with every
			// data member null.
			if (Path.GetExtension(path) != ProtectedStrings.Get(59170))
				return new CustomDataObject(path, null, null, null, null);

			var tmpPath = TempDirectory.Create();
			var fileName = Path.GetFileNameWithoutExtension(path) + ProtectedStrings.Get(59182);

			using (ZipFile zip = new ZipFile(path)) {
				// The entry is matched by exact name at the archive root; if none exists the
				// result is the same path-only object.
				var fileEntry = zip.Entries.FirstOrDefault((e) => e.FileName == fileName);
				if (fileEntry==null)
					return new CustomDataObject(path, null, null, null, null);
				fileEntry.Extract(tmpPath);
			}

			string text;
			using (StreamReader reader = new StreamReader(Path.Combine(tmpPath, fileName)))
				text = reader.ReadToEnd();

			Directory.Delete(tmpPath,true);

			// Text starting with '{' is taken as JSON after one pattern is stripped from it; any
			// other text goes to the old-format parser.
			if (string.IsNullOrWhiteSpace(text) || text[0]=='{') {
				text = Regex.Replace(text, ProtectedStrings.Get(59194), "");

				var file = JsonConvert.DeserializeObject<CustomDataObject>(text);
				// FilePath is replaced with the path actually opened, so later writes go to the
				// archive's current location.
				file.FilePath = path;
				
				return file;
			}
			else return GetCustomDataObjectFromOldFile(path, text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static ICustomDataObject GetCustomDataObjectFromOldFile(string path, string fileText) {
			// Works as a small state machine: customColumn is the column being filled. A header
			// line stores the previous column and opens a new one, point lines add to the open
			// column, and an end line stores it. Elevation and SWL lines are handled regardless of
			// column state.
			var lines = Regex.Split(fileText, Environment.NewLine);

			CustomColumnObject customColumn = null;
			var customColumns = new Dictionary<string, CustomColumnObject>();
			CustomElevationObject elevation = null;
			var dissipationSwlDataSets = new Dictionary<string, SwlDataSet>(); 
			var manualDataSets = new Dictionary<string, IList<ManualSwlData>>();
			var swl = new CustomSwlObject(null, null, dissipationSwlDataSets, manualDataSets);

			foreach (var l in lines) {
				if (Regex.IsMatch(l, ProtectedStrings.Get(59206))) {
					// Columns are keyed by FullTitle with Add, so two columns with the same title
					// throw here, outside any try.
					if (customColumn != null) customColumns.Add(customColumn.FullTitle, customColumn);

					// Fields 1 and 2 of the header become the column's two constructor arguments.
					var columns = Regex.Split(l, ProtectedStrings.Get(59238));
					customColumn = new CustomColumnObject(columns[1], columns[2]);
				} else if (Regex.IsMatch(l, ProtectedStrings.Get(59244))) {
					if (customColumn != null) {
						// Point values go through float.Parse under the current culture, so the
						// line's decimal separators are first rewritten to match the culture's
						// currency decimal separator.
						var currentCultureDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
						string editedLine = null;

						if (currentCultureDecimalSeparator == ProtectedStrings.Get(59276))
							editedLine = Regex.Replace(l, ProtectedStrings.Get(59282), ProtectedStrings.Get(59288));
						else if(currentCultureDecimalSeparator == ProtectedStrings.Get(59294))
							editedLine = Regex.Replace(l, ProtectedStrings.Get(59300), ProtectedStrings.Get(59308));

						var columns = Regex.Split(editedLine, ProtectedStrings.Get(59314));

						try {
							// A point line whose values fail to parse is skipped with a console
							// message; the open column and the rest of the file are kept.
							customColumn.Points.Add(new CustomColumnPoints(float.Parse(columns[1]), float.Parse(columns[2]), float.Parse(columns[3])));
						} catch {
							Console.WriteLine(ProtectedStrings.Get(59320));
						}
					}
				} else if (Regex.IsMatch(l, ProtectedStrings.Get(59348))) {
					if (customColumn != null) {
						// An end line with no open column does nothing.
						customColumns.Add(customColumn.FullTitle, customColumn);
						customColumn = null;
					};
				} else if (Regex.IsMatch(l, ProtectedStrings.Get(59376))) {
					var columns = Regex.Split(l, ProtectedStrings.Get(59456));

					// Field 4 is read as the draft and field 2 as the elevation tip. If either
					// fails to parse, the elevation is left as it was, and a later valid line
					// replaces an earlier one.
					if (float.TryParse(columns[4], out float draft) && float.TryParse(columns[2], out float elevTip))
						elevation = new CustomElevationObject(draft, elevTip);
				} else if(Regex.IsMatch(l, ProtectedStrings.Get(59462))) {
					var columns = Regex.Split(l, ProtectedStrings.Get(59502));
					try {
						// The test name is the first field with two substrings removed. Rows
						// sharing a name accumulate into one SwlDataSet, which is created the
						// first time the name appears.
						var testName = columns[0].Replace(ProtectedStrings.Get(59508), "").Replace(ProtectedStrings.Get(59522), "");
						var row = int.Parse(columns[1]);
						var col = int.Parse(columns[2]);
						var depth = float.Parse(columns[3]);

						if (!swl.DissipationTestDataSets.ContainsKey(testName))
							swl.DissipationTestDataSets.Add(testName, new SwlDataSet(new Dictionary<int, IDictionary<int, float>>()));
						swl.DissipationTestDataSets[testName].Add(new DissipationTestPoint(row, col, depth));
					} catch {
						Console.WriteLine(ProtectedStrings.Get(59540));
					}
				} else if (Regex.IsMatch(l, ProtectedStrings.Get(59568))) {
					var columns = Regex.Split(l, ProtectedStrings.Get(59622));
					try {
						// The line needs three numeric fields after the name or the whole line is
						// skipped; only depth and the first SWL value are kept.
						var testName = columns[0].Replace(ProtectedStrings.Get(59628), "").Replace(ProtectedStrings.Get(59656), "");
						var depth = float.Parse(columns[1]);
						var swl1 = float.Parse(columns[2]);
						var swl2 = float.Parse(columns[3]);

						if (!swl.ManualDataSets.ContainsKey(testName))
							swl.ManualDataSets.Add(testName, new List<ManualSwlData>());
						swl.ManualDataSets[testName].Add(new ManualSwlData(depth, swl1));
					} catch {
						Console.WriteLine(ProtectedStrings.Get(59674));
					}
				}
			}

			// Stores the last column when the file ends without an end line.
			if (customColumn != null) customColumns.Add(customColumn.FullTitle, customColumn);

			// ShearWave is null for old files; SaveShearWaveDataSet creates it when needed.
			return new CustomDataObject(path, customColumns, elevation, swl, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SwlDataSet LoadSwlDataSet(bool askBeforeLoading, bool askForSetName) {
			SwlDataSet ret = null;
			// With no dissipation sets, nothing is asked and null is returned.
			if ((Swl?.DissipationTestDataSets?.Count ?? 0) == 0)
				return null;
			
			// The picker opens when a name is requested, no default is set, or the default names a
			// missing set; otherwise the default is used silently. If the user declines the
			// question, null is returned and the remembered name stays unchanged.
			if (askForSetName || Swl?.DefaultDissipationTestSwlDataSet == null || !Swl.DissipationTestDataSets.ContainsKey(Swl.DefaultDissipationTestSwlDataSet)) {
				if (!askBeforeLoading || MessageBox.Show(ProtectedStrings.Get(59702), ProtectedStrings.Get(59852), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					using (SwlDataSetLoadEditor editor = new SwlDataSetLoadEditor(this)) {
						_loadedSwlDataSet = editor.GetDissipationTestData();

						if (_loadedSwlDataSet == null)
							return null;

						ret = Swl.DissipationTestDataSets[_loadedSwlDataSet];
					}
				}
			} else {
				_loadedSwlDataSet = Swl.DefaultDissipationTestSwlDataSet;
				ret = Swl.DissipationTestDataSets[Swl.DefaultDissipationTestSwlDataSet];
			}

			return ret;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IList<ManualSwlData> LoadManualSwlDataSet(bool askBeforeLoading, bool askForSetName) {
			IList<ManualSwlData> ret = null;
			if ((Swl?.ManualDataSets?.Count ?? 0) == 0)
				return null;
			
			// Unlike the dissipation version, declining returns at once, and the picked name is
			// checked before the lookup below.
			if (askForSetName || Swl?.DefaultManualSwlDataSet == null || !Swl.ManualDataSets.ContainsKey(Swl.DefaultManualSwlDataSet)) {
				if (!askBeforeLoading || MessageBox.Show(ProtectedStrings.Get(59886), ProtectedStrings.Get(60058), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					using (SwlDataSetLoadEditor editor = new SwlDataSetLoadEditor(this)) {
						_loadedManualSwlDataSet = editor.GetManualSwlData();
					}
				} else return null;
			} else {
				_loadedManualSwlDataSet = Swl.DefaultManualSwlDataSet;
			}

			// The lookup is guarded because a cancelled pick leaves no name.
			if (_loadedManualSwlDataSet != null && Swl.ManualDataSets.ContainsKey(_loadedManualSwlDataSet))
				ret = Swl.ManualDataSets[_loadedManualSwlDataSet];

			return ret;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveSwlDataSet(SwlDataSet data) {
			// Swl is created on demand so that an object read without SWL data can still be saved.
			if (Swl == null)
				Swl = new CustomSwlObject(null, null, new Dictionary<string, SwlDataSet>(), new Dictionary<string, IList<ManualSwlData>>());

			// The dialog is prefilled with the name last loaded; anything but OK leaves the data
			// untouched and writes nothing.
			var editor = SwlDataSetSaveEditor.Show(ProtectedStrings.Get(60092), ProtectedStrings.Get(60190), _loadedSwlDataSet);
			if (editor.DialogResult != DialogResult.OK)
				return;

			if (editor.SetAsDefaultSwlDataSet)
				Swl.DefaultDissipationTestSwlDataSet = editor.SwlDataSetName;
			// Assigning by indexer replaces an existing set of the same name. WriteToFile then
			// rewrites the whole object into the archive.
			Swl.DissipationTestDataSets[editor.SwlDataSetName] = data;
			WriteToFile();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveManualSwlDataSet(IList<ManualSwlData> set) {
			if (Swl == null)
				Swl = new CustomSwlObject(null, null, new Dictionary<string, SwlDataSet>(), new Dictionary<string, IList<ManualSwlData>>());

			var editor = SwlDataSetSaveEditor.Show(ProtectedStrings.Get(60212), ProtectedStrings.Get(60310), _loadedManualSwlDataSet);
			if (editor.DialogResult != DialogResult.OK)
				return;

			if (editor.SetAsDefaultSwlDataSet)
				Swl.DefaultManualSwlDataSet = editor.SwlDataSetName;
			// As with dissipation sets, a same-named manual set is replaced and the archive entry
			// is rewritten.
			Swl.ManualDataSets[editor.SwlDataSetName] = set;
			WriteToFile();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShearWaveDataSet LoadShearWaveDataSet(bool askBeforeLoading, bool askForSetName) {
			ShearWaveDataSet ret = null;
			if ((ShearWave?.ShearWaveDataSets?.Count ?? 0) == 0)
				return null;
			
			// The same three conditions as the SWL loaders decide between the picker and the
			// default shear wave set.
			if (askForSetName || ShearWave?.DefaultDataSet == null || !ShearWave.ShearWaveDataSets.ContainsKey(ShearWave.DefaultDataSet)) {
				if (!askBeforeLoading || MessageBox.Show(ProtectedStrings.Get(60332), ProtectedStrings.Get(60478), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					using (ShearWaveDataEditor editor = new ShearWaveDataEditor(this)) {
						_loadedShearWaveDataSet = editor.GetShearWaveTestData();

						if (_loadedShearWaveDataSet == null)
							return null;

						ret = ShearWave.ShearWaveDataSets[_loadedShearWaveDataSet];
					}
				}
			} else {
				_loadedShearWaveDataSet = ShearWave.DefaultDataSet;
				ret = ShearWave.ShearWaveDataSets[ShearWave.DefaultDataSet];
			}

			return ret;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveShearWaveDataSet(ShearWaveDataSet set) {
			if (ShearWave == null)
				ShearWave = new CustomShearWaveObject(null, new Dictionary<string, ShearWaveDataSet>());

			// Shear wave saves reuse the SWL save dialog, including its SetAsDefaultSwlDataSet
			// flag and SwlDataSetName.
			var editor = SwlDataSetSaveEditor.Show(ProtectedStrings.Get(60520), ProtectedStrings.Get(60622), _loadedShearWaveDataSet);
			if (editor.DialogResult != DialogResult.OK)
				return;
			
			if (editor.SetAsDefaultSwlDataSet)
				ShearWave.DefaultDataSet = editor.SwlDataSetName;
			ShearWave.ShearWaveDataSets[editor.SwlDataSetName] = set;

			WriteToFile();
		}
	}
}
