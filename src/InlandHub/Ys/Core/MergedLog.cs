/*
 * Merges two logs into one output and writes it to disk with its companion files.
 * MergeAbovePlatform fills MergedTable with the first log's rows at or above a height and the
 * second log's rows below it. WriteMergedLog writes this log's table through logWriter, adds the
 * dissipation tests of both logs, copies or combines side files found next to the two input files
 * and, when both inputs have the stored archive extension, zips the results and deletes the loose
 * copies. The depth helpers give the offsets that the dissipation writers add to the second log's
 * rows. logWriter is shared state: the constructor binds it to this log, and each dissipation case
 * later replaces it with a fresh writer bound to that case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InlandHub.Ys.Core {
    /// <summary>
    /// Members used here without being declared, such as DataTable, MergedTable, LogTypeSpecific,
    /// LogType and InitMetadata, are inherited from LogBase.
    /// </summary>
    public class MergedLog : LogModel.LogBase, IMergeableLog {
        /// <summary>
        /// Kept so that each dissipation case can get its own writer from the same factory the
        /// constructor used.
        /// </summary>
        protected System.Func<LogModel.LogWriter> writerFactory;
        /// <summary>
        /// Bound to this log by the constructor, so WriteMergedLog writes the merged table. The
        /// dissipation writers reassign it once per case, so after they run it points at the last
        /// case written.
        /// </summary>
        protected LogModel.LogWriter logWriter;
        /// <summary>
        /// Read only by ConvertToMetric, which takes the ProfileDepth column definition and its
        /// unit converter from it.
        /// </summary>
        protected LogModel.FilesFormat filesFormat;

        /// <summary>
        /// Display name for each log type, read only by CreateEmptyFile. Indexing with a type that
        /// has no entry throws KeyNotFoundException.
        /// </summary>
        protected static readonly System.Collections.Generic.Dictionary<Fennoro.Log.Data.LogType, string> LogTypeNames = new System.Collections.Generic.Dictionary<Fennoro.Log.Data.LogType, string>() { { Fennoro.Log.Data.LogType.EC, Protection.StringStore.Get(10530) }, { Fennoro.Log.Data.LogType.Mip, Protection.StringStore.Get(10558) }, { Fennoro.Log.Data.LogType.Hpt, Protection.StringStore.Get(10568) }, { Fennoro.Log.Data.LogType.HptPermeameter, Protection.StringStore.Get(10578) }, { Fennoro.Log.Data.LogType.MipHpt, Protection.StringStore.Get(10604) } };
        /// <summary>
        /// Extension that an output gets for each log type when both inputs have the legacy
        /// extensions. HptPermeameter has no entry, so for that type fullPath keeps its extension
        /// and oldLogsFileExtension stays as it was.
        /// </summary>
        protected static readonly System.Collections.Generic.Dictionary<Fennoro.Log.Data.LogType, string> OldLogExtensions = new System.Collections.Generic.Dictionary<Fennoro.Log.Data.LogType, string>() { { Fennoro.Log.Data.LogType.EC, Protection.StringStore.Get(10622) }, { Fennoro.Log.Data.LogType.Mip, Protection.StringStore.Get(10630) }, { Fennoro.Log.Data.LogType.Hpt, Protection.StringStore.Get(10640) }, { Fennoro.Log.Data.LogType.MipHpt, Protection.StringStore.Get(10650) } };

        /// <summary>
        /// Only passes the metadata to the inherited InitMetadata.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitLog(LogModel.ILog logTypeInstance, LogModel.ILog newInstance, LogModel.LogMetadata metadataInstance) {
            InitMetadata(metadataInstance);
        }

        /// <summary>
        /// The table factory goes to the base class. One writer is created at once and bound to
        /// this log, so WriteMergedLog can write the merged table without further setup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MergedLog(System.Func<LogModel.ILog, LogModel.LogDataTable> dataTableFactory, System.Func<LogModel.LogWriter> writer, LogModel.FilesFormat filesFormat) : base(dataTableFactory) {
            writerFactory = writer;
            logWriter = writerFactory();
            logWriter.SetSource(this);
            this.filesFormat = filesFormat;
        }

        /// <summary>
        /// source and leftDataFile are the two input paths, and their extensions choose the branch
        /// taken. The method writes the merged log to fullPath and then adds a dissipation file
        /// when both logs are HptLog. It copies the side files and combines the blank files. If
        /// either input lacks the stored extension, it combines the dissipation files and returns.
        /// Otherwise it combines the profile files, adds any companion files to a zip archive next
        /// to the output, and deletes the loose files that were archived.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteMergedLog(LogModel.ILog logTypeInstance, LogModel.ILog newInstance, string source, string leftDataFile, string fullPath, float creationTime) {
            // Both stay null unless the extension check further down opens the archive. The
            // archive steps after the early return use them.
            System.IO.FileStream fileStream = null;
            Ionic.Zip.ZipFile zipFile = null;
            // Set only when the legacy-extension remap below matches. It is then used near the end
            // to delete the remapped output after archiving.
            string oldLogsFileExtension = "";

            // The foreach compares every entry of OldLogExtensions. Dictionary keys are unique, so
            // at most one entry matches, and fullPath is renamed at most once.
            if (System.IO.Path.GetExtension(source) == Protection.StringStore.Get(8368) && System.IO.Path.GetExtension(leftDataFile) == Protection.StringStore.Get(8380)) {
                foreach (System.Collections.Generic.KeyValuePair<Fennoro.Log.Data.LogType, string> kvPair in OldLogExtensions) {
                    if (logTypeInstance.LogType == kvPair.Key) {
                        fullPath = System.IO.Path.ChangeExtension(fullPath, kvPair.Value);
                        oldLogsFileExtension = kvPair.Value;
                    }
                }
            }

            // The header is written first and the data rows follow with a 0 offset, both through
            // the writer the constructor bound to this log.
            using (System.IO.StreamWriter logStreamFile = new System.IO.StreamWriter(fullPath)) {
                logWriter.WriteHeader(logStreamFile);
                LogModel.LogDataWriter.WriteData(logWriter, logStreamFile, 0f);
                // The stream is closed here, inside the using block, so the log is complete on
                // disk before the archive and the copy steps below read files around it.
                logStreamFile.Close();
                logStreamFile.Dispose();
                
                // FileMode.Create truncates any archive that already exists at that path. The
                // written log is added at the archive root because the directory argument is
                // empty.
                if (System.IO.Path.GetExtension(source) == Protection.StringStore.Get(8392) && System.IO.Path.GetExtension(leftDataFile) == Protection.StringStore.Get(8404)) {
                    fileStream = new System.IO.FileStream(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8416)), System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                    zipFile = new Ionic.Zip.ZipFile(fileStream);
                    zipFile.AddFile(fullPath, "");
                }

                // Add matching dissipation test.
                if (logTypeInstance is LogTypes.HptLog && newInstance is LogTypes.HptLog) {
                    // The dissipation file's extension depends on the output's extension, compared
                    // in lower case: one stored extension is used when it matches the stored
                    // value, the other in every other case.
                    System.IO.StreamWriter dissipationStreamFile = new System.IO.StreamWriter(System.IO.Path.GetExtension(fullPath.ToLower()) == Protection.StringStore.Get(8428) ? System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8452)) : System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8440)));

                    // Only Hpt and MipHpt logs get dissipation data. For any other HptLog type
                    // nothing is written to the stream opened above.
                    if (logTypeInstance.LogType == Fennoro.Log.Data.LogType.Hpt) {
                        // WriteHptDissipation casts both logs to HptLog, which the check above
                        // guarantees.
                        WriteHptDissipation(dissipationStreamFile, logTypeInstance, newInstance);
                        dissipationStreamFile.Close();
                    }
                    else if (logTypeInstance.LogType == Fennoro.Log.Data.LogType.MipHpt) {
                        // WriteMipHptDissipation casts both logs to MipHptLog, so both logs must
                        // have that runtime type when the type tag is MipHpt.
                        WriteMipHptDissipation(dissipationStreamFile, logTypeInstance, newInstance);
                        dissipationStreamFile.Close();
                    }
                }

                // Both copy steps run before the branch below, so the side files and the blank
                // file are produced on the archive path and the non-archive path alike.
                CopyDissipationFiles(source, leftDataFile, fullPath);
                CopyBlankFiles(source, leftDataFile, fullPath);

                // When either extension differs from the stored one, only the dissipation files are
                // combined and the method returns before any archive step. The steps after this
                // point use the archive opened above.
                if (System.IO.Path.GetExtension(source) != Protection.StringStore.Get(8464) || System.IO.Path.GetExtension(leftDataFile) != Protection.StringStore.Get(8476)) {
                    // On this path the dissipation sections are read from paths derived directly
                    // from the two inputs, because no archive is opened.
                    CombineDissipationFiles(source, leftDataFile, fullPath, creationTime);
                    return;
                }

                // The combined profile file is written before the existence checks below, so it
                // can be among the files added to the archive.
                CombineProfileFiles(source, leftDataFile, fullPath, creationTime);

                // Each of the four checks adds one companion file next to fullPath to the archive,
                // but only if that file exists.
                if (System.IO.File.Exists(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8488)))) {
                    zipFile.AddFile(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8500)), "");
                }

                if (System.IO.File.Exists(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8512)))) {
                    zipFile.AddFile(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8524)), "");
                }

                if (System.IO.File.Exists(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8536)))) {
                    zipFile.AddFile(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8556)), "");
                }

                if (System.IO.File.Exists(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8576)))) {
                    zipFile.AddFile(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8598)), "");
                }

                // Save writes every added entry into fileStream. The source files must therefore
                // still exist at this point, and the deletions come afterwards.
                zipFile.Save();
                fileStream.Close();
                zipFile.Dispose();
                fileStream.Close();

                // The deletions remove loose files that are now inside the archive.
                if (System.IO.File.Exists(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8620)))) {
                    System.IO.File.Delete(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8632)));
                }

                // When the legacy remap at the top applied, fullPath already has this extension,
                // so this deletes the written log itself once it has been archived.
                if (System.IO.File.Exists(System.IO.Path.ChangeExtension(fullPath, oldLogsFileExtension))) {
                    System.IO.File.Delete(System.IO.Path.ChangeExtension(fullPath, oldLogsFileExtension));
                }

                if (System.IO.File.Exists(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8644)))) {
                    System.IO.File.Delete(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8656)));
                }

                if (System.IO.File.Exists(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8668)))) {
                    System.IO.File.Delete(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8688)));
                }

                if (System.IO.File.Exists(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8708)))) {
                    System.IO.File.Delete(System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(8730)));
                }
            }
        }

        /// <summary>
        /// Tells whether a log starts at the surface: true when its table is empty or when its
        /// first row's depth is exactly 0f. For example, a first depth of 0.0 gives true and 0.05
        /// gives false. The column index is taken from this log's own column list and stays 0 when
        /// the argument has no ProfileDepth column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool StartsAtSurface(LogModel.ILog metadataInstance) {
            int depthColumnIndex = 0;
            if (metadataInstance.LogTypeSpecific.GetColumns().Contains(Fennoro.Log.Data.ColumnType.ProfileDepth)) {
                depthColumnIndex = LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.ProfileDepth);
            }

            return metadataInstance.DataTable.Count == 0 || metadataInstance.DataTable[0][depthColumnIndex] == 0f;
        }

        /// <summary>
        /// Fills MergedTable from two logs split at inlandAbovePlatformHeight, using this log's
        /// ProfileDepth index, which throws if that column is missing. With a height of 1.5, the
        /// first log's rows at 1.0 and 1.5 are kept and its row at 2.0 is dropped. The second log's
        /// row at 1.5 is dropped and its row at 2.0 is rebuilt and added after all of the first
        /// log's rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MergeAbovePlatform(LogModel.ILog logTypeInstance, LogModel.ILog newInstance, float inlandAbovePlatformHeight) {
            int depthColumnIndex = 0;
            depthColumnIndex = GetProfileDepthIndex();

            foreach (Fennoro.Log.Data.ColumnType columnType in logTypeInstance.LogTypeSpecific.GetColumns()) {
                System.Console.WriteLine(columnType);
            }

            // The first log's rows are copied unchanged, in table order.
            foreach (LogModel.LogRow row in logTypeInstance.DataTable) {
                if (row[depthColumnIndex] <= inlandAbovePlatformHeight) {
                    MergedTable.AddRow(row.ToList());
                }
            }

            foreach (LogModel.LogRow row in newInstance.DataTable) {
                // The row is sized by the second log's column count. Any slot that the loop below
                // does not fill stays 0.
                float[] newRow = new float[newInstance.LogTypeSpecific.GetColumns().Count];

                if (row[depthColumnIndex] > inlandAbovePlatformHeight) {
                    // The loop runs over the first log's columns but indexes with the second log's
                    // column list. Every column it visits must appear in that list, because
                    // IndexOf returns -1 for a missing column and indexing an array with -1
                    // throws.
                    foreach (Fennoro.Log.Data.ColumnType columnType in logTypeInstance.LogTypeSpecific.GetColumns()) {
                        switch (columnType) {
                            // The measured columns listed here are taken from the second log's own
                            // row.
                            case Fennoro.Log.Data.ColumnType.Depth:
                            case Fennoro.Log.Data.ColumnType.LineMip:
                            case Fennoro.Log.Data.ColumnType.TempMin:
                            case Fennoro.Log.Data.ColumnType.TempMax:
                            case Fennoro.Log.Data.ColumnType.Det1Min:
                            case Fennoro.Log.Data.ColumnType.Det1Max:
                            case Fennoro.Log.Data.ColumnType.Det2Min:
                            case Fennoro.Log.Data.ColumnType.Det2Max:
                            case Fennoro.Log.Data.ColumnType.Det3Min:
                            case Fennoro.Log.Data.ColumnType.Det3Max:
                            case Fennoro.Log.Data.ColumnType.Det4Min:
                            case Fennoro.Log.Data.ColumnType.Det4Max:
                            case Fennoro.Log.Data.ColumnType.Det1:
                            case Fennoro.Log.Data.ColumnType.Det2:
                            case Fennoro.Log.Data.ColumnType.Det3:
                            case Fennoro.Log.Data.ColumnType.Det4:
                            case Fennoro.Log.Data.ColumnType.Temp:
                            case Fennoro.Log.Data.ColumnType.LineMipConv:
                            case Fennoro.Log.Data.ColumnType.MipFlow:
                                newRow[newInstance.LogTypeSpecific.GetColumns().IndexOf(columnType)] = row[newInstance.LogTypeSpecific.GetColumns().IndexOf(columnType)];
                                break;
                            // Every other column is copied from the first row of the first log
                            // whose depth is exactly equal to this row's depth, or set to NaN if
                            // there is none. For example, a second-log row at 2.0 gets the first
                            // log's values from its row at 2.0, and a row at 2.05 with no match
                            // gets NaN.
                            default:
                                if (logTypeInstance.DataTable.Select(x => x[depthColumnIndex]).Where(x => x == row[depthColumnIndex]).Count() >= 1) {
                                    newRow[newInstance.LogTypeSpecific.GetColumns().IndexOf(columnType)] = logTypeInstance.DataTable.Select(x => x).Where(x => x[depthColumnIndex] == row[depthColumnIndex]).First()[newInstance.LogTypeSpecific.GetColumns().IndexOf(columnType)];
                                }
                                else {
                                    newRow[newInstance.LogTypeSpecific.GetColumns().IndexOf(columnType)] = float.NaN;
                                }

                                break;
                        }
                    }

                    MergedTable.AddRow(newRow.ToList());
                }
            }
        }

        /// <summary>
        /// Writes the dissipation cases of both HptLogs into one stream, in case order, with a
        /// single header taken from the first case written. The first log's cases are written
        /// unchanged. The second log's rows are shifted by the above-ground depth when the first
        /// log had dissipation data and the second log starts at the surface; otherwise they are
        /// written unchanged through the case writer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteHptDissipation(System.IO.StreamWriter dissipationStreamFile, LogModel.ILog newInstance1, LogModel.ILog newInstance2) {
            LogTypes.HptLog emInstance1 = (LogTypes.HptLog)newInstance1;
            LogTypes.HptLog emInstance2 = (LogTypes.HptLog)newInstance2;
            // Cleared after the first header, so at most one header is written across both logs.
            bool isFirstParser = true;
            // Becomes false once the first log has a dissipation log, even one with no cases. Only
            // then can the second log's rows be shifted.
            bool firstNotNull = true;
            bool flagWetOrDry = StartsAtSurface(newInstance2);
            int depthColumnIndex = GetProfileDepthIndex();
            // The offset is the first log's last valid depth when the second log starts at the
            // surface, and the second log's first depth otherwise. In both cases it is rounded to
            // 4 places.
            float fAboveGroundDepth = GetAboveGroundDepth(newInstance1, newInstance2, depthColumnIndex);
            // The same offset in the ProfileDepth metric unit, used for the ProfileDepthMip
            // column.
            float sAboveGroundDepth = ConvertToMetric(fAboveGroundDepth);

            if (emInstance1.DissipationLog != null) {
                for (int i = 0; i < emInstance1.DissipationLog.Cases.Count(); i++) {
                    for (int j = 0; j < emInstance1.DissipationLog.Cases[i].Count(); j++) {
                        // Each case gets a fresh writer, which replaces the shared field. After
                        // this loop logWriter is no longer bound to the merged log.
                        logWriter = writerFactory();
                        logWriter.SetSource(emInstance1.DissipationLog.Cases[i][j]);

                        if (isFirstParser) {
                            logWriter.WriteHeader(dissipationStreamFile);
                            isFirstParser = false;
                        }

                        // An empty line separates each case from the header or from the case
                        // before it.
                        dissipationStreamFile.WriteLine();
                        LogModel.LogDataWriter.WriteData(logWriter, dissipationStreamFile, 0f);
                    }
                }

                firstNotNull = false;
            }

            if (emInstance2.DissipationLog != null) {
                for (int i = 0; i < emInstance2.DissipationLog.Cases.Count(); i++) {
                    for (int j = 0; j < emInstance2.DissipationLog.Cases[i].Count(); j++) {
                        logWriter = writerFactory();
                        logWriter.SetSource(emInstance2.DissipationLog.Cases[i][j]);

                        if (isFirstParser) {
                            logWriter.WriteHeader(dissipationStreamFile);
                            isFirstParser = false;
                        }

                        dissipationStreamFile.WriteLine();

                        if (!firstNotNull) {
                            if (flagWetOrDry) {
                                // These rows bypass the case writer and are written as raw floats.
                                // They must stay column-compatible with what LogDataWriter writes
                                // for the other cases.
                                foreach (LogModel.LogRow row in emInstance2.DissipationLog.Cases[i][j].DataTable) {
                                    List<float> rows = row.ToList();

                                    // The column indexes come from the dissipation log's column
                                    // list. A missing TemperatureProfile, ProfileDepth or
                                    // ProfileDepthMip column gives -1, and the following RemoveAt
                                    // throws.
                                    int tempIndex = emInstance2.DissipationLog.LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.TemperatureProfile);
                                    float temp = (float)Math.Round(rows[tempIndex], 2);
                                    // RemoveAt followed by Insert at the same index replaces the
                                    // value in place and keeps the column order.
                                    rows.RemoveAt(tempIndex);
                                    rows.Insert(tempIndex, temp);

                                    int profileDepthIndex = emInstance2.DissipationLog.LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.ProfileDepth);
                                    float profileDepth = (float)Math.Round(row[profileDepthIndex], 2);
                                    rows.RemoveAt(profileDepthIndex);
                                    // The depth is rounded to 2 places, shifted, and rounded
                                    // again. For example, a depth of 0.5 with an offset of 3.2
                                    // becomes 3.7.
                                    rows.Insert(profileDepthIndex, (float)Math.Round(profileDepth + fAboveGroundDepth, 2));

                                    int profileDepthMipIndex = emInstance2.DissipationLog.LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.ProfileDepthMip);
                                    float profileDepthMip = row[profileDepthMipIndex];
                                    rows.RemoveAt(profileDepthMipIndex);
                                    // The metric depth is shifted by the converted offset and
                                    // rounded to 3 places.
                                    rows.Insert(profileDepthMipIndex, (float)Math.Round(profileDepthMip + sAboveGroundDepth, 3));

                                    // Every value, including the last one, is followed by a tab,
                                    // and each row ends with the stream's line terminator.
                                    foreach (float val in rows) {
                                        dissipationStreamFile.Write(val);
                                        dissipationStreamFile.Write('\t');
                                    }

                                    dissipationStreamFile.WriteLine();
                                }
                            }
                            else {
                                // When the second log does not start at the surface, its rows are
                                // written unchanged through the case writer with a 0 offset.
                                LogModel.LogDataWriter.WriteData(logWriter, dissipationStreamFile, 0f);
                            }
                        }
                        else {
                            LogModel.LogDataWriter.WriteData(logWriter, dissipationStreamFile, 0f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same procedure as WriteHptDissipation for MipHptLog inputs: one header, the first log's
        /// cases unchanged, the second log's rows shifted only when the first log had dissipation
        /// data and the second log starts at the surface. A change to one method needs the same
        /// change in the other to keep both output files alike.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteMipHptDissipation(System.IO.StreamWriter dissipationStreamFile, LogModel.ILog newInstance1, LogModel.ILog newInstance2) {
            LogTypes.MipHptLog mInstance1 = (LogTypes.MipHptLog)newInstance1;
            LogTypes.MipHptLog mInstance2 = (LogTypes.MipHptLog)newInstance2;
            bool isFirstParser = true;
            bool firstNotNull = true;
            bool flagWetOrDry = StartsAtSurface(newInstance2);
            int depthColumnIndex = GetProfileDepthIndex();
            float fAboveGroundDepth = GetAboveGroundDepth(newInstance1, newInstance2, depthColumnIndex);
            float sAboveGroundDepth = ConvertToMetric(fAboveGroundDepth);

            if (mInstance1.DissipationLog != null) {
                for (int i = 0; i < mInstance1.DissipationLog.Cases.Count(); i++) {
                    for (int j = 0; j < mInstance1.DissipationLog.Cases[i].Count(); j++) {
                        // A new writer per case, as in the Hpt version; the shared logWriter field
                        // is overwritten again.
                        logWriter = writerFactory();
                        logWriter.SetSource(mInstance1.DissipationLog.Cases[i][j]);

                        if (isFirstParser) {
                            logWriter.WriteHeader(dissipationStreamFile);
                            isFirstParser = false;
                        }

                        dissipationStreamFile.WriteLine();
                        LogModel.LogDataWriter.WriteData(logWriter, dissipationStreamFile, 0f);
                    }
                }

                firstNotNull = false;
            }

            if (mInstance2.DissipationLog != null) {
                for (int i = 0; i < mInstance2.DissipationLog.Cases.Count(); i++) {
                    for (int j = 0; j < mInstance2.DissipationLog.Cases[i].Count(); j++) {
                        logWriter = writerFactory();
                        logWriter.SetSource(mInstance2.DissipationLog.Cases[i][j]);

                        if (isFirstParser) {
                            logWriter.WriteHeader(dissipationStreamFile);
                            isFirstParser = false;
                        }

                        dissipationStreamFile.WriteLine();

                        // Rows are shifted only after the first log has contributed a dissipation
                        // log and only when the second log starts at the surface.
                        if (!firstNotNull) {
                            if (flagWetOrDry) {
                                foreach (LogModel.LogRow row in mInstance2.DissipationLog.Cases[i][j].DataTable) {
                                    List<float> rows = row.ToList();

                                    int tempIndex = mInstance2.DissipationLog.LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.TemperatureProfile);
                                    float temp = (float)Math.Round(rows[tempIndex], 2);
                                    rows.RemoveAt(tempIndex);
                                    rows.Insert(tempIndex, temp);

                                    int profileDepthIndex = mInstance2.DissipationLog.LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.ProfileDepth);
                                    float profileDepth = (float)Math.Round(row[profileDepthIndex], 2);
                                    rows.RemoveAt(profileDepthIndex);
                                    // The same rounding as the Hpt version: the depth is rounded
                                    // to 2 places, shifted by the offset, then rounded to 2 places
                                    // again.
                                    rows.Insert(profileDepthIndex, (float)Math.Round(profileDepth + fAboveGroundDepth, 2));

                                    int profileDepthMipIndex = mInstance2.DissipationLog.LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.ProfileDepthMip);
                                    float profileDepthMip = row[profileDepthMipIndex];
                                    rows.RemoveAt(profileDepthMipIndex);
                                    // The metric depth is shifted by the metric offset and rounded
                                    // to 3 places.
                                    rows.Insert(profileDepthMipIndex, (float)Math.Round(profileDepthMip + sAboveGroundDepth, 3));

                                    foreach (float val in rows) {
                                        dissipationStreamFile.Write(val);
                                        dissipationStreamFile.Write('\t');
                                    }

                                    dissipationStreamFile.WriteLine();
                                }
                            }
                            else {
                                LogModel.LogDataWriter.WriteData(logWriter, dissipationStreamFile, 0f);
                            }
                        }
                        else {
                            LogModel.LogDataWriter.WriteData(logWriter, dissipationStreamFile, 0f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns this log's ProfileDepth column index. It throws a general Exception with a
        /// stored message when the column is absent, which stops every caller that needs a depth.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected int GetProfileDepthIndex() {
            if (LogTypeSpecific.GetColumns().Contains(Fennoro.Log.Data.ColumnType.ProfileDepth)) {
                return LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.ProfileDepth);
            }
            else {
                throw new System.Exception(Protection.StringStore.Get(8752));
            }
        }

        /// <summary>
        /// Same lookup for the ProfileDepthMip column, with its own stored message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected int GetProfileDepthMipIndex() {
            if (LogTypeSpecific.GetColumns().Contains(Fennoro.Log.Data.ColumnType.ProfileDepthMip)) {
                return LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.ProfileDepthMip);
            }
            else {
                throw new System.Exception(Protection.StringStore.Get(8822));
            }
        }

        /// <summary>
        /// Finds the depth offset for the second log. If the second log starts at the surface, the
        /// offset is the first log's depth in the row at Count minus the number of NaN Depth rows
        /// minus 1: with 10 rows and 2 NaN rows this reads row 7, which is the last valid row only
        /// when the NaN rows come last. Otherwise the offset is the second log's first depth. If
        /// the second log's table is empty, the loop never runs and 0 is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected float GetAboveGroundDepth(LogModel.ILog logTypeInstance, LogModel.ILog newInstance, int depthColumnIndex) {
            int invalidProfileDepthRows = 0;
            bool flagWetOrDry = StartsAtSurface(newInstance);
            float fAboveGroundDepth = 0f;

            // The first log must have a Depth column, or the stored exception is thrown. The NaN
            // count comes from Depth, but the value read comes from depthColumnIndex.
            if (logTypeInstance.LogTypeSpecific.GetColumns().Contains(Fennoro.Log.Data.ColumnType.Depth)) {
                int colId = logTypeInstance.LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.Depth);

                foreach (LogModel.LogRow row in logTypeInstance.DataTable) {
                    if (float.IsNaN(row[colId])) {
                        invalidProfileDepthRows++;
                    }
                }

                // The loop only ever looks at the first row, because both branches break.
                foreach (LogModel.LogRow row in newInstance.DataTable) {
                    if (flagWetOrDry) {
                        fAboveGroundDepth = (float)Math.Round(logTypeInstance.DataTable[logTypeInstance.DataTable.Count() - invalidProfileDepthRows - 1][depthColumnIndex], 4);
                        break;
                    }
                    else {
                        fAboveGroundDepth = (float)Math.Round(row[depthColumnIndex], 4);
                        break;
                    }
                }

                return fAboveGroundDepth;
            }
            else {
                throw new System.Exception(Protection.StringStore.Get(8912));
            }
        }

        /// <summary>
        /// Converts a depth from the native unit into the ProfileDepth column's metric unit and
        /// rounds it to 4 places. The converter's CurrentUnit is set to the metric unit before the
        /// conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected float ConvertToMetric(float fAboveGroundDepth) {
            LogModel.ColumnDefinition columnDefinition = filesFormat.GetColumnDefinitions()[Fennoro.Log.Data.ColumnType.ProfileDepth];
            LogModel.UnitConverter converter = columnDefinition.GetConverter();

            converter.CurrentUnit = columnDefinition.MetricUnit;

            return (float)Math.Round(converter.ConvertFromNative(fAboveGroundDepth), 4);
        }

        /// <summary>
        /// Copies two side files: one found next to source and one found next to leftDataFile, each
        /// matched by its stored extension. Each is copied next to fullPath under its own
        /// extension, but only if it exists. When both inputs have the stored archive extension,
        /// the side files are looked up inside temp folders that the inputs were extracted into.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CopyDissipationFiles(string source, string leftDataFile, string fullPath) {
            string dptFile = System.IO.Path.ChangeExtension(source, Protection.StringStore.Get(8976));
            string dssFile = System.IO.Path.ChangeExtension(leftDataFile, Protection.StringStore.Get(8996));

            if (System.IO.Path.GetExtension(source) == Protection.StringStore.Get(9018) && System.IO.Path.GetExtension(leftDataFile) == Protection.StringStore.Get(9030)) {
                source = ExtractToTemp(source);
                leftDataFile = ExtractToTemp(leftDataFile);
                // After extraction, source and leftDataFile hold the temp directory paths, and the
                // side files are looked up there by file name only.
                dptFile = System.IO.Path.Combine(source, System.IO.Path.GetFileName(dptFile));
                dssFile = System.IO.Path.Combine(leftDataFile, System.IO.Path.GetFileName(dssFile));
            }

            string sourceFile;

            if (System.IO.File.Exists(dptFile)) {
                sourceFile = System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(9042));
                // CopyFile overwrites any existing file at the destination.
                CopyFile(dptFile, sourceFile);
            }

            if (System.IO.File.Exists(dssFile)) {
                sourceFile = System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(9062));
                CopyFile(dssFile, sourceFile);
            }

            if (System.IO.Path.GetExtension(source) == Protection.StringStore.Get(9084) && System.IO.Path.GetExtension(leftDataFile) == Protection.StringStore.Get(9096)) {
                DeleteTemp(source);
                DeleteTemp(leftDataFile);
            }
        }

        /// <summary>
        /// Builds one blank file next to fullPath from the two inputs' side files, which are read
        /// from beside the input paths and not from inside the archives. If both exist, the first
        /// file's head is joined to the second file's tail. If only one exists, it is copied with
        /// the name inside it rewritten. If neither exists, nothing is written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CopyBlankFiles(string source, string leftDataFile, string fullPath) {
            string dptFile = System.IO.Path.ChangeExtension(source, Protection.StringStore.Get(9108));
            string dssFile = System.IO.Path.ChangeExtension(leftDataFile, Protection.StringStore.Get(9120));
            string blankFile = System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(9132));

            if (BothExist(dptFile, dssFile)) {
                CombineFiles(dptFile, dssFile, blankFile);
                return;
            }

            if (OnlyFirstExists(dptFile, dssFile)) {
                CopyWithName(dptFile, blankFile);
                return;
            }

            if (OnlySecondExists(dptFile, dssFile)) {
                CopyWithName(dssFile, blankFile);
            }
        }

        /// <summary>
        /// Derives the two dissipation sources from the input paths and the target from fullPath,
        /// each by its stored extension, and writes the combined file even if one or both sources
        /// are missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CombineDissipationFiles(string source, string leftDataFile, string fullPath, float creationTime) {
            string source1 = System.IO.Path.ChangeExtension(source, Protection.StringStore.Get(9144));
            string source2 = System.IO.Path.ChangeExtension(leftDataFile, Protection.StringStore.Get(9156));
            string source3 = System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(9168));

            WriteCombinedDissipation(source1, source2, source3, creationTime);
        }

        /// <summary>
        /// Extracts both inputs to temp folders, looks for each side file by name in its own
        /// folder, and writes the combined profile file only when both are found. Both temp folders
        /// are deleted afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CombineProfileFiles(string source, string leftDataFile, string fullPath, float creationTime) {
            string source1 = System.IO.Path.ChangeExtension(source, Protection.StringStore.Get(9180));
            string source2 = System.IO.Path.ChangeExtension(leftDataFile, Protection.StringStore.Get(9192));
            string source3 = System.IO.Path.ChangeExtension(fullPath, Protection.StringStore.Get(9204));
            string sTmpPath = ExtractToTemp(source);
            string eTmpPath = ExtractToTemp(leftDataFile);

            // ExtractToTemp either returns a directory or throws, so these branches always
            // redirect the paths into the extracted folders.
            if (sTmpPath != null) {
                source1 = System.IO.Path.Combine(sTmpPath, System.IO.Path.GetFileName(source1));
            }

            if (eTmpPath != null) {
                source2 = System.IO.Path.Combine(eTmpPath, System.IO.Path.GetFileName(source2));
            }

            if (BothExist(source1, source2)) {
                WriteCombinedFile(source1, source2, source3, creationTime);
            }

            DeleteTemp(sTmpPath);
            DeleteTemp(eTmpPath);
        }

        /// <summary>
        /// Picks a random name under the system temp path until neither a file nor a directory by
        /// that name exists, then creates it as a directory. All archive entries are extracted into
        /// it, replacing existing files, and the directory path is returned. Callers remove it with
        /// DeleteTemp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected string ExtractToTemp(string filePath) {
            string path = null;

            do {
                path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());

                if (System.IO.Directory.Exists(path) || System.IO.File.Exists(path)) {
                    path = null;
                    continue;
                }

                System.IO.Directory.CreateDirectory(path);
            } while (path == null);

            Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(filePath);
            zip.ExtractAll(path, true);
            return path;
        }

        /// <summary>
        /// Deletes the directory and everything in it. A null path or a missing directory is
        /// ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void DeleteTemp(string path) {
            if (path != null && System.IO.Directory.Exists(path)) {
                System.IO.Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Writes a combined text file: a header made from the destination name, the two source
        /// names without extensions and creationTime, then each source's full text under a stored
        /// section label, separated by two blank lines. A stored placeholder line takes the place
        /// of a missing source. In the shown code it is called only after BothExist has confirmed
        /// both sources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void WriteCombinedFile(string firstPath, string secondPath, string destination, float creationTime) {
            string firstFile = System.IO.Path.GetFileNameWithoutExtension(firstPath);
            string secondFile = System.IO.Path.GetFileNameWithoutExtension(secondPath);
            string ovrDstFile = System.IO.Path.GetFileName(destination);
            var firstStreamFile = new System.IO.StreamReader(firstPath);

            using (System.IO.StreamWriter streamFile = new System.IO.StreamWriter(destination)) {
                // Each of these calls treats the stored string as a composite format string that
                // receives one argument.
                streamFile.WriteLine(Protection.StringStore.Get(9216), ovrDstFile);
                streamFile.WriteLine(Protection.StringStore.Get(9270), firstFile);
                streamFile.WriteLine(Protection.StringStore.Get(9300), secondFile);
                streamFile.WriteLine();
                streamFile.WriteLine(Protection.StringStore.Get(9326), creationTime);
                streamFile.WriteLine();
                streamFile.WriteLine(Protection.StringStore.Get(9376));

                if (System.IO.File.Exists(firstPath)) {
                    streamFile.Write(firstStreamFile.ReadToEnd());
                }
                else {
                    streamFile.WriteLine(Protection.StringStore.Get(9460));
                }

                firstStreamFile.Close();
                firstStreamFile.Dispose();
                streamFile.WriteLine();
                streamFile.WriteLine();
                
                firstStreamFile = new System.IO.StreamReader(secondPath);
                streamFile.WriteLine(Protection.StringStore.Get(9500));
                
                if (System.IO.File.Exists(secondPath)) {
                    streamFile.Write(firstStreamFile.ReadToEnd());
                }
                else {
                    streamFile.WriteLine(Protection.StringStore.Get(9580));
                }

                firstStreamFile.Close();
                streamFile.Close();
                firstStreamFile.Dispose();
                streamFile.Dispose();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool BothExist(string sourceFile, string leftDataFile) {
            if (System.IO.File.Exists(sourceFile) && System.IO.File.Exists(leftDataFile)) {
                return true;
            }
            else {
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool OnlyFirstExists(string sourceFile, string leftDataFile) {
            if (System.IO.File.Exists(sourceFile) && !System.IO.File.Exists(leftDataFile)) {
                return true;
            }
            else {
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool OnlySecondExists(string sourceFile, string leftDataFile) {
            if (!System.IO.File.Exists(sourceFile) && System.IO.File.Exists(leftDataFile)) {
                return true;
            }
            else {
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool NeitherExists(string sourceFile, string leftDataFile) {
            if (!System.IO.File.Exists(sourceFile) && !System.IO.File.Exists(leftDataFile)) {
                return true;
            }
            else {
                return false;
            }
        }

        // Combine two files
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CombineFiles(string firstPath, string secondPath, string destination) {
            // Joins two files: the first file's lines up to, but not including, the first line
            // matching the copy marker, then the second file's lines from its first marker line to
            // its end. For example, first A,B,M,C and second X,M,Y give A,B,M,Y. Inside the first
            // part, the first file's name is replaced with the destination's name. The name is
            // inserted into the pattern without escaping, so characters such as '.' in it are read
            // as regex syntax.
            string firstFile = System.IO.Path.GetFileName(firstPath);
            System.IO.Path.GetFileName(secondPath);
            string destFile = System.IO.Path.GetFileName(destination);
            System.Text.RegularExpressions.Regex replaceName = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9620)
                + firstFile 
                + Protection.StringStore.Get(9632),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex checkForCopy = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9638),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            var firstStreamFile = new System.IO.StreamReader(firstPath);
            string firstFileData = firstStreamFile.ReadToEnd();

            firstStreamFile.Close();

            using (System.IO.StreamWriter streamFile = new System.IO.StreamWriter(destination)) {
                string replaceString = replaceName.Replace(firstFileData, destFile);
                // Splitting on '\n' leaves any '\r' on each line, and every line is written back
                // with '\n'. CRLF input therefore stays CRLF, though the split adds a trailing
                // '\n' after the last piece.
                var lines = replaceString.Split('\n');
                
                foreach (string line in lines) {
                    if (checkForCopy.Match(line).Success) {
                        break;
                    }

                    streamFile.Write(line);
                    streamFile.Write('\n');
                }

                // If the second file has no marker line, nothing from it is written. If the first
                // file has none, the whole first file is copied.
                firstFileData = new System.IO.StreamReader(secondPath).ReadToEnd();
                lines = firstFileData.Split('\n');

                {
                    bool flag = false;

                    // Once the flag is set it stays set, so every line from the first marker on is
                    // copied, including later marker lines.
                    foreach (string line in lines) {
                        if (checkForCopy.Match(line).Success) {
                            flag = true;
                        }

                        if (flag) {
                            streamFile.Write(line);
                            streamFile.Write('\n');
                        }
                    }

                    streamFile.Close();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CopyWithName(string source, string destination) {
            string sourceFile = System.IO.Path.GetFileName(source);
            string destFile = System.IO.Path.GetFileName(destination);
            System.Text.RegularExpressions.Regex replaceName = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9690) 
                + sourceFile 
                + Protection.StringStore.Get(9702),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            var firstStreamFile = new System.IO.StreamReader(source);
            string firstFileData = firstStreamFile.ReadToEnd();

            firstStreamFile.Close();

            string replaceString = replaceName.Replace(firstFileData, destFile);

            using (System.IO.StreamWriter streamFile = new System.IO.StreamWriter(destination)) {
                streamFile.Write(replaceString);
                streamFile.Close();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CopyFile(string source, string destination) {
            using (System.IO.StreamReader firstStreamFile = new System.IO.StreamReader(source)) {
                string firstFileData = firstStreamFile.ReadToEnd();

                firstStreamFile.Close();

                using (System.IO.StreamWriter streamFile = new System.IO.StreamWriter(destination)) {
                    streamFile.Write(firstFileData);
                    streamFile.Close();
                }

                firstStreamFile.Dispose();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CombineWithDepth(string source1, string source2, string destination) {
            string firstFile = System.IO.Path.GetFileName(source1);
            System.IO.Path.GetFileName(source2);
            string destFile = System.IO.Path.GetFileName(destination);
            int oldIndex = GetProfileDepthIndex();
            // The depth is rounded to 2 places by GetLastDepth, and its metric form is rounded to
            // 4 places.
            float fAboveGroundDepth = GetLastDepth();
            float sAboveGroundDepth = ConvertToMetric(fAboveGroundDepth);

            System.Text.RegularExpressions.Regex replaceName = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9708)
                + firstFile
                + Protection.StringStore.Get(9720),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex checkForCopy = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9726),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex changeHeader = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9776),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex replaceHeader = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9808),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex replaceHeaderIn = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9830),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            var firstStreamFile = new System.IO.StreamReader(source1);
            string firstFileData = firstStreamFile.ReadToEnd();

            firstStreamFile.Close();

            System.IO.StreamWriter streamFile = new System.IO.StreamWriter(destination);
            // Each replacement is the depth number followed by a stored suffix; ToString uses the
            // current culture's decimal separator.
            string rStr = (fAboveGroundDepth.ToString()
                + Protection.StringStore.Get(9856));
            string inchIn = (sAboveGroundDepth.ToString()
                + Protection.StringStore.Get(9870));
            string replaceString = replaceName.Replace(firstFileData, destFile);
            bool onceIn = false;

            if (checkForCopy.Match(replaceString).Success) {
                var lines = replaceString.Split('\n');
                bool copyOk = false;

                // Copies up to and including the marker line and the single line after it. For
                // example, first-file lines A,M,B,C give A,M,B.
                foreach (string line in lines) {
                    if (checkForCopy.Match(line).Success) {
                        streamFile.Write(line);
                        streamFile.Write('\n');
                        copyOk = true;
                        continue;
                    }
                    else if (copyOk) {
                        streamFile.Write(line);
                        streamFile.Write('\n');
                        break;
                    }

                    streamFile.Write(line);
                    streamFile.Write('\n');
                }

                firstFileData = new System.IO.StreamReader(source2).ReadToEnd();
                lines = firstFileData.Split('\n');

                {
                    bool flag = false;

                    foreach (string line in lines) {
                        if (checkForCopy.Match(line).Success) {
                            flag = true;
                            continue;
                        }
                        else if (flag) {
                            // Header lines get two replacements in turn: the native depth string
                            // first, then the metric depth string.
                            if (changeHeader.Match(line).Success) {
                                string rep = replaceHeader.Replace(line, rStr);
                                rep = replaceHeaderIn.Replace(rep, inchIn);
                                streamFile.Write(rep);
                                streamFile.Write('\n');
                            }
                            else if (line.TrimEnd('\r') != Protection.StringStore.Get(9888)) {
                                streamFile.Write(line);
                                streamFile.Write('\n');
                            }
                        }
                    }

                    onceIn = true;
                }
            }

            // This fallback is used only when the first file has no marker line at all but does
            // contain a header line.
            if (!onceIn && changeHeader.Match(replaceString).Success) {
                var lines1 = replaceString.Split('\n');

                foreach (string line in lines1) {
                    if (changeHeader.Match(line).Success) {
                        break;
                    }

                    streamFile.Write(line);
                    streamFile.Write('\n');
                }

                firstFileData = new System.IO.StreamReader(source2).ReadToEnd();
                var lines2 = firstFileData.Split('\n');

                {
                    bool flag = false;

                    // Output from the second file starts at its first header line, and every later
                    // header line is rewritten as well.
                    foreach (string line in lines2) {
                        if (changeHeader.Match(line).Success) {
                            string rep = replaceHeader.Replace(line, rStr);
                            rep = replaceHeaderIn.Replace(rep, inchIn);
                            streamFile.Write(rep);
                            streamFile.Write('\n');
                            flag = true;
                        }
                        else if (flag) {
                            streamFile.Write(line);
                            streamFile.Write('\n');
                        }
                    }
                }
            }

            streamFile.Close();
            streamFile.Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CopyWithDepth(string source, string destination) {
            string sourceFile = System.IO.Path.GetFileName(source);
            string destFile = System.IO.Path.GetFileName(destination);
            int oldIndex = GetProfileDepthIndex();
            float fAboveGroundDepth = GetLastDepth();
            float sAboveGroundDepth = ConvertToMetric(fAboveGroundDepth);
            string rStr = (fAboveGroundDepth.ToString()
                + Protection.StringStore.Get(9900));
            string inchIn = (sAboveGroundDepth.ToString()
                + Protection.StringStore.Get(9914));
            System.Text.RegularExpressions.Regex replaceName = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9932)
                + sourceFile 
                + Protection.StringStore.Get(9944),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex changeHeader = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9950),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex replaceHeader = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(9982),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex replaceHeaderIn = new System.Text.RegularExpressions.Regex(
                Protection.StringStore.Get(10004),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            var firstStreamFile = new System.IO.StreamReader(source);
            string firstFileData = firstStreamFile.ReadToEnd();

            firstStreamFile.Close();

            using (System.IO.StreamWriter streamFile = new System.IO.StreamWriter(destination)) {
                string replaceString = replaceName.Replace(firstFileData, destFile);
                var lines = replaceString.Split('\n');
                foreach (string line in lines) {
                    if (changeHeader.Match(line).Success) {
                        string rep = replaceHeader.Replace(line, rStr);
                        rep = replaceHeaderIn.Replace(rep, inchIn);
                        streamFile.Write(rep);
                        streamFile.Write('\n');
                    }
                    else {
                        streamFile.Write(line);
                        streamFile.Write('\n');
                    }
                }

                streamFile.Close();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CreateEmptyFile(string destination) {
            int oldIndex = GetProfileDepthIndex();
            float fAboveGroundDepth = GetLastDepth();
            float sAboveGroundDepth = ConvertToMetric(fAboveGroundDepth);
            string frouter = fAboveGroundDepth.ToString() + Protection.StringStore.Get(10030);
            string sInRouter = sAboveGroundDepth.ToString() + Protection.StringStore.Get(10044);
            var editLogType = LogTypeNames[LogType];
            string fileName = System.IO.Path.GetFileName(destination);

            System.IO.StreamWriter streamFile = new System.IO.StreamWriter(destination);
            streamFile.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected float GetLastDepth() {
            int invalidProfileDepthRows = 0;

            if (LogTypeSpecific.GetColumns().Contains(Fennoro.Log.Data.ColumnType.Depth)) {
                int colId = LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.Depth);
                
                foreach (LogModel.LogRow row in DataTable) {
                    if (float.IsNaN(row[colId])) {
                        invalidProfileDepthRows++;
                    }
                }

                return (float)Math.Round(DataTable[DataTable.Count() - invalidProfileDepthRows - 1][LogTypeSpecific.GetColumns().IndexOf(Fennoro.Log.Data.ColumnType.ProfileDepth)], 2);
            }
            else {
                throw new System.Exception(Protection.StringStore.Get(10062));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void WriteCombinedDissipation(string source, string leftDataFile, string fullPath, float creationTime) {
            string firstFile = System.IO.Path.GetFileNameWithoutExtension(source);
            string secondFile = System.IO.Path.GetFileNameWithoutExtension(leftDataFile);
            string ovrDstFile = System.IO.Path.GetFileName(fullPath);
            System.IO.StreamReader firstStreamFile;
            var streamFile = new System.IO.StreamWriter(fullPath);

            // The first argument of each call is a composite format string that receives the
            // single value after it.
            streamFile.WriteLine(Protection.StringStore.Get(10126), ovrDstFile);
            streamFile.WriteLine(Protection.StringStore.Get(10180), firstFile);
            streamFile.WriteLine(Protection.StringStore.Get(10210), secondFile);
            streamFile.WriteLine();
            streamFile.WriteLine(Protection.StringStore.Get(10236), creationTime);
            streamFile.WriteLine();
            streamFile.WriteLine(Protection.StringStore.Get(10286));

            if (System.IO.File.Exists(source)) {
                firstStreamFile = new System.IO.StreamReader(source);
                streamFile.Write(firstStreamFile.ReadToEnd());
                firstStreamFile.Close();
                firstStreamFile.Dispose();
            }
            else {
                streamFile.WriteLine(Protection.StringStore.Get(10370));
            }

            streamFile.WriteLine();
            streamFile.WriteLine();
            streamFile.WriteLine(Protection.StringStore.Get(10410));

            // The second section is written the same way: the second source's full text if it
            // exists, its stored placeholder line if it does not.
            if (System.IO.File.Exists(leftDataFile)) {
                firstStreamFile = new System.IO.StreamReader(leftDataFile);
                streamFile.Write(firstStreamFile.ReadToEnd());
                firstStreamFile.Close();
                firstStreamFile.Dispose();
            }
            else {
                streamFile.WriteLine(Protection.StringStore.Get(10490));
            }

            streamFile.Close();
            streamFile.Dispose();
        }
    }
}
