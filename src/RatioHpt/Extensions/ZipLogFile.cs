/*
 * Merges a "converted" log and a "before" log into one output log and its companion files.
 * CombineToLogFile is the entry point. It takes an RPM offset from the converted log's last valid
 * row and writes the main output through a LogFileWriter and LogCalculator. It then merges the
 * side files (.kix, .trp, .txt and selected zip entries) through the OptimallyCombine helpers.
 * When either input is .xls, it puts the output and any sibling files into a .zip, then deletes
 * the intermediate files. Zip inputs are unpacked into fresh random temp folders, and
 * IsInsideFolder skips any entry whose resolved path would land outside its target folder. Column
 * positions come from this instance's LogTypeSpecific layout, and unit conversion comes from
 * LogBeingWritten, so both must be set before any combining call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Ionic.Zip;
using Fennoro.Log.Data;
using RatioHpt.Logs;
using RatioHpt.LogTypes;

namespace RatioHpt.Extensions
{
    /// <summary>
    /// The column indices come from this instance's own layout. The inherited DataTable and
    /// metaDataParser are what the offset helpers and OffsetCellValues read from or feed.
    /// </summary>
    public class ZipLogFile : LogFile, ILogCombiner, ILogFile
    {
        /// <summary>
        /// These names are used as regular expressions and literal names when choosing which
        /// entries of the converted archive to pull into the output zip in OptimallyCombineEIN.
        /// </summary>
        private const string ConvertedEntryPattern = "converted-entry-pattern";
        private const string ConvertedExcludePattern = "converted-exclude-pattern";
        private const string ConvertedEntryName = "converted-entry-name";
        /// <summary>
        /// These patterns select and exclude entries of the before archive in OptimallyCombineEIN.
        /// Exclusion is tested against the lower-cased entry name.
        /// </summary>
        private const string BeforeEntryPattern = "before-entry-pattern";
        private const string BeforeExcludePattern = "before-exclude-pattern";
        /// <summary>
        /// ValuePattern finds a numeric part of an entry name written with '_' as the decimal
        /// separator. ValueReplacePattern is the part that gets replaced, and ValueFormat formats
        /// the shifted number.
        /// </summary>
        private const string ValuePattern = "value-pattern";
        private const string ValueReplacePattern = "value-replace-pattern";
        private const string ValueFormat = "value-format";
        /// <summary>
        /// This is a subfolder of the zip temp folder. Before-archive entries are extracted into it
        /// first and then moved, possibly renamed, to the temp folder root.
        /// </summary>
        private const string ExtractFolder = "extract-folder";
        /// <summary>
        /// These patterns are replaced on BEGIN / "Begin file" lines by the computed offsets in
        /// CopyFileWithOffsets and CopyFile2. Each match becomes the number followed by a tab.
        /// </summary>
        private const string Offset0Pattern = "offset0-pattern";
        private const string Offset1Pattern = "offset1-pattern";

        /// <summary>
        /// Invoked once per output stream or dissipation case, so every case is written through its
        /// own LogFileWriter instance.
        /// </summary>
        protected Func<LogFileWriter> WriterFactory;
        /// <summary>
        /// Supplies the MIPPressureAvg column whose unit converter turns the RPM offset into the
        /// motor-speed offset in DissipationMotorSpeedOffset.
        /// </summary>
        protected LogFileDefinition LogBeingWritten;

        /// <summary>
        /// Maps each log type to the extension of its converted output. Only ResetOutputFile reads
        /// it, and the dictionary indexer throws KeyNotFoundException for any type not listed here.
        /// </summary>
        protected static readonly Dictionary<LogType, string> ConvertOptLogHandler = new Dictionary<LogType, string>()
        {
            [LogType.EC] = ".txt",
            [LogType.Mip] = ".xls",
            [LogType.Hpt] = ".xls",
            [LogType.HptPermeameter] = ".xls",
            [LogType.MipHpt] = ".xls",
            [LogType.OpticalEC] = ".txt",
            [LogType.Oip] = ".xls",
            [LogType.OipHpt] = ".xls"
        };

        /// <summary>
        /// Maps log types to the extension that CombineToLogFile forces on the output for an
        /// .hpt/.xls pairing. HptPermeameter is absent here, so for that type the output name is
        /// left unchanged.
        /// </summary>
        protected static readonly Dictionary<LogType, string> CopyOptLogHandler = new Dictionary<LogType, string>()
        {
            [LogType.EC] = ".txt",
            [LogType.Mip] = ".xls",
            [LogType.Hpt] = ".xls",
            [LogType.MipHpt] = ".xls",
            [LogType.OpticalEC] = ".txt",
            [LogType.Oip] = ".xls",
            [LogType.OipHpt] = ".xls"
        };


        /// <summary>
        /// Only the converted log is stored, through the inherited Save. The before log and second
        /// log arguments play no part here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitLog(ILogFile beforeLog, ILogFile secondLog, LogFileData convertedLog)
        {
            Save(convertedLog);
        }

        /// <summary>
        /// The DataTable factory goes to the base class. The writer factory and the definition are
        /// kept for later writes and unit conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ZipLogFile(Func<ILogFile, DataTable> dataTableFactory, Func<LogFileWriter> writer, LogFileDefinition logFile) : base(dataTableFactory)
        {
            WriterFactory = writer;
            LogBeingWritten = logFile;
        }

        /// <summary>
        /// Builds the combined output at outputLogFile, and for .xls pairings also a .zip of the
        /// same base name. Order matters here. The offset and axial flag are computed before any
        /// file is written, the main output is written before the side files are merged, and the
        /// archive is saved before the intermediate files are deleted. IndexOfRPMColumn and Offset
        /// throw when the required columns are missing, so a bad layout fails before anything is
        /// created.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CombineToLogFile(ILogFile convertedLog, ILogFile beforeLog, string outputLogFile)
        {
            FileStream zipZipFileStream = null;
            ZipFile afterZipFile = null;
            string after_extension = "";
            // This position is also applied to the rows of both input logs, so all three layouts
            // are assumed to share this column order.
            int RPMColumnIndex = IndexOfRPMColumn();
            // The offset is computed once here, but only the Optical branch further down uses it,
            // and only when the before log counts as non-axial.
            float offset = Offset(convertedLog, beforeLog, RPMColumnIndex); // RPM offset
            bool no_axial = IsNotAxialLog(beforeLog);

            // Only a .hpt paired with an .xls gets the type-specific extension; every pair with an
            // .xls gets the zip archive below.
            // The extension stays empty for types missing from CopyOptLogHandler.
            if (Path.GetExtension(convertedLog.FilePath) == ".hpt" && Path.GetExtension(beforeLog.FilePath) == ".xls")
            {
                // Keys are unique, so at most one pair matches. For example, with an Hpt converted
                // log and output "run.dat", the output becomes "run.xls" and after_extension
                // becomes ".xls".
                foreach (var pair in CopyOptLogHandler)
                {
                    if (convertedLog.LogType == pair.Key)
                    {
                        outputLogFile = Path.ChangeExtension(outputLogFile, pair.Value);
                        after_extension = pair.Value;
                    }
                }
            }

            // The main output is created or overwritten here before any side file is merged, so
            // the later sibling-file checks can find it.
            using (StreamWriter FileWriter = new StreamWriter(outputLogFile))
            {
                // The writer is built from this instance, so this object's table and metadata are
                // what end up in the main output.
                LogFileWriter NewLog = WriterFactory.Invoke().CreateNewForOther(this);
                // Text outputs get the header from WriteToTextStream followed by the data. An .xls
                // output receives data rows only.
                if (Path.GetExtension(outputLogFile.ToLower()) != ".xls")
                {
                    NewLog.WriteToTextStream(FileWriter);
                    LogCalculator.WriteLogData(NewLog, FileWriter, 0f);
                }
                else if (convertedLog is GEOSCollection)
                {
                    // GEOSCollection data is split. Calling with false writes to the main file and
                    // with true writes to a .txt sibling, which the zip step later picks up when
                    // it exists.
                    LogCalculator.WriteSplitLogData(NewLog, FileWriter, 0f, false);
                    StreamWriter FileWriter2 =
                        new StreamWriter(Path.ChangeExtension(outputLogFile, ".txt"));
                    LogCalculator.WriteSplitLogData(NewLog, FileWriter2, 0f, true);
                    FileWriter2.Close();
                }
                else
                {
                    LogCalculator.WriteLogData(NewLog, FileWriter, 0f);
                }
                FileWriter.Close();
            }

            // The archive is only created when at least one input is .xls. The output itself goes
            // at the archive root because of the empty directory path.
            if (Path.GetExtension(convertedLog.FilePath) == ".xls" || Path.GetExtension(beforeLog.FilePath) == ".xls")
            {
                zipZipFileStream = new FileStream(Path.ChangeExtension(outputLogFile, ".zip"), FileMode.Create, FileAccess.Write, FileShare.Write);
                afterZipFile = new ZipFile();
                afterZipFile.AddFile(outputLogFile, "");
            }

            // The dissipation sweeps go to a sibling file. A .txt output sends them to
            // "<name>.1.xls" and any other output to "<name>.txt". For example, "run.xls" gives
            // "run.txt", which is zipped below, while "run.txt" gives "run.1.xls", which is
            // deleted after zipping.
            if (convertedLog is RPMSweepData && beforeLog is RPMSweepData) 
            {
                StreamWriter FileWriter = new StreamWriter(Path.GetExtension(outputLogFile.ToLower()) == ".txt" ? Path.ChangeExtension(outputLogFile, ".1.xls") : Path.ChangeExtension(outputLogFile, ".txt"));
                // Hpt and OipHpt use the RPMSweepData layout, while MipHpt needs the
                // overpressurized-port layout that RPMDissipationNew casts to. Other types write
                // nothing to this sibling.
                if (convertedLog.LogType == LogType.Hpt || convertedLog.LogType == LogType.OipHpt)
                {
                    RPMDissipationAvg(FileWriter, convertedLog, beforeLog);
                    FileWriter.Close();
                }
                if (convertedLog.LogType == LogType.MipHpt)
                {
                    RPMDissipationNew(FileWriter, convertedLog, beforeLog);
                    FileWriter.Close();
                }
            }

            // The .kix and .trp side files are merged for every pairing, before the text/xls
            // branch below.
            OptimallyCombineReadMe(convertedLog.FilePath, beforeLog.FilePath, outputLogFile);
            OptimallyCombineXLS(convertedLog.FilePath, beforeLog.FilePath, outputLogFile);

            // With no .xls input there is no archive. The .txt siblings are concatenated and the
            // method ends here, so none of the cleanup below runs.
            if (Path.GetExtension(convertedLog.FilePath) != ".xls" && Path.GetExtension(beforeLog.FilePath) != ".xls")
            {
                OptimallyCombineTXT(convertedLog.FilePath, beforeLog.FilePath, outputLogFile);
                return;
            }
            // At least one input is .xls from here on. Both inputs are opened as zip archives to
            // reach their inner .txt files.
            OptimallyCombineXLSX(convertedLog.FilePath, beforeLog.FilePath, outputLogFile);
            // Only Optical logs pull entries from both input archives. The offset shifts renamed
            // file names only when the before log counts as non-axial.
            if (convertedLog is Optical)
            {
                OptimallyCombineEIN(convertedLog.FilePath, beforeLog.FilePath, no_axial ? offset : 0f, afterZipFile);
            }
            // Each sibling is added only if some earlier step produced it. The .txt can come from
            // the GEOS split, the RPM dissipation writer or OptimallyCombineXLSX.
            if (File.Exists(Path.ChangeExtension(outputLogFile, ".txt")))
            {
                afterZipFile.AddFile(Path.ChangeExtension(outputLogFile, ".txt"), "");
            }
            if (File.Exists(Path.ChangeExtension(outputLogFile, ".tsv")))
            {
                afterZipFile.AddFile(Path.ChangeExtension(outputLogFile, ".tsv"), "");
            }
            if (File.Exists(Path.ChangeExtension(outputLogFile, ".csv")))
            {
                afterZipFile.AddFile(Path.ChangeExtension(outputLogFile, ".csv"), "");
            }
            if (File.Exists(Path.ChangeExtension(outputLogFile, ".csv1")))
            {
                afterZipFile.AddFile(Path.ChangeExtension(outputLogFile, ".csv1"), "");
            }

            // The archive is written to the .zip stream opened earlier, then both are released so
            // the temp folder and source files can be removed below.
            afterZipFile.Save(zipZipFileStream);
            zipZipFileStream.Close();
            afterZipFile.Dispose();
            zipZipFileStream.Dispose();

            // After zipping, the intermediates are removed. When after_extension was set, that
            // path is the output file itself, so the output then survives only inside the .zip.
            if (File.Exists(Path.ChangeExtension(outputLogFile, ".1.xls")))
            {
                File.Delete(Path.ChangeExtension(outputLogFile, ".1.xls"));
            }
            if (File.Exists(Path.ChangeExtension(outputLogFile, after_extension)))
            {
                File.Delete(Path.ChangeExtension(outputLogFile, after_extension));
            }
            // The .kix copied by OptimallyCombineReadMe is removed here along with any .ain or
            // .bin sibling of the output.
            if (File.Exists(Path.ChangeExtension(outputLogFile, ".ain")))
            {
                File.Delete(Path.ChangeExtension(outputLogFile, ".ain"));
            }
            if (File.Exists(Path.ChangeExtension(outputLogFile, ".bin")))
            {
                File.Delete(Path.ChangeExtension(outputLogFile, ".bin"));
            }
            if (File.Exists(Path.ChangeExtension(outputLogFile, ".kix")))
            {
                File.Delete(Path.ChangeExtension(outputLogFile, ".kix"));
            }
            // TempFileFolder is only assigned by OptimallyCombineEIN, so this removes the folder
            // that held the extracted Optical entries.
            if (afterZipFile.TempFileFolder != null && afterZipFile.TempFileFolder != String.Empty && Directory.Exists(afterZipFile.TempFileFolder))
            {
                Directory.Delete(afterZipFile.TempFileFolder, true);
            }
        }

        /// <summary>
        /// A before log counts as non-axial when it has no rows, or when its first row holds
        /// exactly 0 at the pressure position. A value of 12.5 gives false, and so does NaN,
        /// because NaN == 0 is false. The position is looked up in this instance's column list. It
        /// stays 0 when the before log's own columns lack MIPPressureAvg.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool IsNotAxialLog(ILogFile beforeLog)
        {
            int loggingParameterIndex = 0;
            if (beforeLog.LogTypeSpecific.GetLogFileColumns().Contains(ColumnType.MIPPressureAvg))
            {
                loggingParameterIndex = LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.MIPPressureAvg);
            }
            return beforeLog.DataTable.Count == 0 || beforeLog.DataTable[0][loggingParameterIndex] == 0;
        }

        /// <summary>
        /// Merges the converted table with the before table row by row and feeds each resulting row
        /// to metaDataParser. Converted rows come first, in their original order. Before rows that
        /// were not consumed by a match follow, in their own order. RPM and motor-speed values in
        /// before rows are shifted by the offsets only when the before log is non-axial.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OffsetCellValues(ILogFile convertedLog, ILogFile beforeLog)
        {
            int RPMColumnIndex = 0;
            int MotorSpeedColumnIndex = 0;
            float offset = 0;
            float dissipationMotorSpeedOffset = 0;
            float offset1 = 0;
            float dissipationMotorSpeedOffset1 = 0;
            int currentRow = 0;
            int counter = 0;

            RPMColumnIndex = IndexOfRPMColumn();
            MotorSpeedColumnIndex = IndexOfMotorSpeedColumn();
            offset = Offset(convertedLog, beforeLog, RPMColumnIndex); // RPM offset
            dissipationMotorSpeedOffset = DissipationMotorSpeedOffset(offset); //Dipssipation motor speed offset
            bool no_axial = IsNotAxialLog(beforeLog);

            // Converted rows whose RPM value is below the offset are passed on unchanged, without
            // any search for a partner row.
            foreach (DataRow row in convertedLog.DataTable)
            {
                var row_list = row.ToList();
                if (row_list[RPMColumnIndex] >= offset)
                {
                    int i = 0;
                    // The inner loop skips the first currentRow before rows. It then compares each
                    // later row until one has the same RPM value. On a match, currentRow and
                    // counter each advance by one, however far the match was.
                    foreach (DataRow row2 in beforeLog.DataTable)
                    {
                        if (i == currentRow)
                        {
                            var row2_list = row2.ToList();
                            // For example, with offset 10.5 a before RPM value of 1.25 becomes
                            // 11.75. The motor-speed value gets the converted offset in the same
                            // way, and both are rounded to 4 places.
                            if (no_axial)
                            {
                                offset1 = (float)Math.Round(row2_list[RPMColumnIndex], 4);
                                row2_list.RemoveAt(RPMColumnIndex);
                                row2_list.Insert(RPMColumnIndex, (float)Math.Round(offset1 + offset, 4));
                                dissipationMotorSpeedOffset1 = (float)Math.Round(row2_list[MotorSpeedColumnIndex], 4);
                                row2_list.RemoveAt(MotorSpeedColumnIndex);
                                row2_list.Insert(MotorSpeedColumnIndex, (float)Math.Round(dissipationMotorSpeedOffset1 + dissipationMotorSpeedOffset, 4));
                            }
                            if (row2_list[RPMColumnIndex] == row_list[RPMColumnIndex])
                            {
                                for (int j = 0; j < row_list.Count(); j++)
                                {
                                    // The per-column merge works as follows. A NaN in the
                                    // converted row takes the before value. A value present only
                                    // in the converted row is kept. Two values are averaged, so
                                    // 2.0 and 3.0 give 2.5. Two NaNs stay NaN.
                                    if (!float.IsNaN(row_list[j]) || !float.IsNaN(row2_list[j]))
                                    {
                                        if (float.IsNaN(row_list[j]) && !float.IsNaN(row2_list[j]))
                                        {
                                            row_list.RemoveAt(j);
                                            row_list.Insert(j, row2_list[j]);
                                        }
                                        else if (!float.IsNaN(row_list[j]) && float.IsNaN(row2_list[j]))
                                        {
                                            continue;
                                        }
                                        else if (!float.IsNaN(row_list[j]) && !float.IsNaN(row2_list[j]))
                                        {
                                            float tempval = (float)Math.Round(((row_list[j] + row2_list[j]) / 2), 4);
                                            row_list.RemoveAt(j);
                                            row_list.Insert(j, tempval);
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                counter++;
                                currentRow++;
                                break;
                            }
                        }
                        else
                        {
                            i++;
                        }
                    }
                }

                metaDataParser.ReadMetaData(row_list);
            }

            // j1 starts at 1, so exactly counter before rows are skipped. These are assumed to be
            // the ones already merged above, and every remaining row is emitted.
            int j1 = 1;
            foreach (DataRow row2 in beforeLog.DataTable)
            {
                if (j1 <= counter)
                {
                    j1++;
                }
                else
                {
                    var list = row2.ToList();
                    if (no_axial)
                    {
                        offset1 = (float)Math.Round(list[RPMColumnIndex], 4);
                        list.RemoveAt(RPMColumnIndex);
                        list.Insert(RPMColumnIndex, (float)Math.Round(offset1 + offset, 4));
                        dissipationMotorSpeedOffset1 = (float)Math.Round(row2[MotorSpeedColumnIndex], 4);
                        list.RemoveAt(MotorSpeedColumnIndex);
                        list.Insert(MotorSpeedColumnIndex, (float)Math.Round(dissipationMotorSpeedOffset1 + dissipationMotorSpeedOffset, 4));
                    }
                    // Axial before rows keep their values unshifted. Only the motor-speed value is
                    // rounded to 4 places.
                    if (!no_axial)
                    {
                        float tempVal = list[MotorSpeedColumnIndex];
                        list.RemoveAt(MotorSpeedColumnIndex);
                        list.Insert(MotorSpeedColumnIndex, (float)Math.Round(tempVal, 4));
                    }

                    metaDataParser.ReadMetaData(list);
                }
            }
        }

        /// <summary>
        /// Writes the dissipation cases of both sweep logs into one stream. The key header from
        /// WriteToTextStream is written once, for the first case met across both logs, and every
        /// case is preceded by a blank line. Converted cases go out through LogCalculator
        /// unchanged. Before cases are rewritten with offsets only when the converted log also had
        /// dissipation data and the before log is non-axial. The casts throw InvalidCastException
        /// for logs that are not RPMSweepData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RPMDissipationAvg(StreamWriter outputStreamWriter, ILogFile convertedLog, ILogFile beforeLog)
        {
            RPMSweepData dissipationLog = (RPMSweepData)convertedLog;
            RPMSweepData beforeLog1 = (RPMSweepData)beforeLog;

            bool printKeys = true;
            bool printKeys2 = true;
            bool no_axial = IsNotAxialLog(beforeLog);
            int RPMColumnIndex = IndexOfRPMColumn();
            float offset = Offset(convertedLog, beforeLog, RPMColumnIndex); // RPM offset
            float dissipationMotorSpeedOffset = DissipationMotorSpeedOffset(offset); //Dipssipation motor speed offset

            if (dissipationLog.DissipationLog != null)
            {
                for (int i = 0; i < dissipationLog.DissipationLog.Cases.Count(); i++)
                {
                    for (int j = 0; j < dissipationLog.DissipationLog.Cases[i].Count(); j++)
                    {
                        // A fresh writer is taken from the factory for each case and given that
                        // case before its data is written.
                        LogFileWriter newLog = WriterFactory.Invoke();
                        newLog.CreateNewForOther(dissipationLog.DissipationLog.Cases[i][j]);

                        if (printKeys)
                        {
                            newLog.WriteToTextStream(outputStreamWriter);
                            printKeys = false;
                        }
                        outputStreamWriter.WriteLine();

                        LogCalculator.WriteLogData(newLog, outputStreamWriter, 0f);
                    }
                }
                // printKeys2 becomes false only when the converted log had dissipation data. It is
                // what enables the shifted rewrite of the before cases.
                printKeys2 = false;
            }

            if (beforeLog1.DissipationLog != null)
            {
                for (int i = 0; i < beforeLog1.DissipationLog.Cases.Count(); i++)
                {
                    for (int j = 0; j < beforeLog1.DissipationLog.Cases[i].Count(); j++)
                    {

                        LogFileWriter newLog = WriterFactory.Invoke();
                        newLog.CreateNewForOther(beforeLog1.DissipationLog.Cases[i][j]);

                        if (printKeys)
                        {
                            newLog.WriteToTextStream(outputStreamWriter);
                            printKeys = false;
                        }

                        outputStreamWriter.WriteLine();

                        if (!printKeys2)
                        {
                            if (no_axial)
                            {
                                // Each row is rewritten by hand. Dissipation pressure is rounded
                                // to 2 places. The pressure column is rounded to 2 and shifted by
                                // the RPM offset, so 3.456 with offset 10.5 gives 13.96. Motor
                                // speed is shifted by the converted offset and rounded to 3
                                // places.
                                foreach (var row in beforeLog1.DissipationLog.Cases[i][j].DataTable)
                                {
                                    var rowList = row.ToList();
                                    int dissipationPressureIndex = beforeLog1.DissipationLog.LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.DissipationPressureAvg);
                                    float tempVal1 = (float)Math.Round(rowList[dissipationPressureIndex], 2);
                                    rowList.RemoveAt(dissipationPressureIndex);
                                    rowList.Insert(dissipationPressureIndex, tempVal1);

                                    int pressureIndex = beforeLog1.DissipationLog.LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.MIPPressureAvg);

                                    float tempVal2 = (float)Math.Round(row[pressureIndex], 2);
                                    rowList.RemoveAt(pressureIndex);
                                    rowList.Insert(pressureIndex, (float)Math.Round(tempVal2 + offset, 2));

                                    int dissipationMotorSpeedColumnIndex = beforeLog1.DissipationLog.LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.DissipationMotorSpeed);
                                    float tempVal3 = row[dissipationMotorSpeedColumnIndex];
                                    rowList.RemoveAt(dissipationMotorSpeedColumnIndex);
                                    rowList.Insert(dissipationMotorSpeedColumnIndex, (float)Math.Round(tempVal3 + dissipationMotorSpeedOffset, 3));

                                    // Values are written tab-separated with a trailing tab on each
                                    // line. StreamWriter formats each float with its default
                                    // culture.
                                    foreach (float val in rowList)
                                    {
                                        outputStreamWriter.Write(val);
                                        outputStreamWriter.Write('\t');
                                    }
                                    outputStreamWriter.WriteLine();
                                }
                            }
                            else
                            {
                                LogCalculator.WriteLogData(newLog, outputStreamWriter, 0f);
                            }
                        }
                        else
                        {
                            LogCalculator.WriteLogData(newLog, outputStreamWriter, 0f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does the same job as RPMDissipationAvg for MipHpt sweeps: a single header, a blank line
        /// per case, and offset-shifted before rows when both logs carry dissipation data and the
        /// before log is non-axial. Both logs are cast to OverpressurizedPortSweepLog, which throws
        /// InvalidCastException for any other type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RPMDissipationNew(StreamWriter outputStreamWriter, ILogFile convertedLog, ILogFile beforeLog)
        {
            OverpressurizedPortSweepLog dissipationLog = (OverpressurizedPortSweepLog)convertedLog;
            OverpressurizedPortSweepLog beforeLog1 = (OverpressurizedPortSweepLog)beforeLog;

            bool printKeys = true;
            bool printKeys2 = true;
            bool no_axial = IsNotAxialLog(beforeLog);
            int RPMColumnIndex = IndexOfRPMColumn();
            float offset = Offset(convertedLog, beforeLog, RPMColumnIndex); // RPM offset
            float dissipationMotorSpeedOffset = DissipationMotorSpeedOffset(offset); //Dipssipation motor speed offset

            if (dissipationLog.DissipationLog != null)
            {
                for (int i = 0; i < dissipationLog.DissipationLog.Cases.Count(); i++)
                {
                    for (int j = 0; j < dissipationLog.DissipationLog.Cases[i].Count(); j++)
                    {
                        LogFileWriter newLog = WriterFactory.Invoke();
                        newLog.CreateNewForOther(dissipationLog.DissipationLog.Cases[i][j]);

                        if (printKeys)
                        {
                            newLog.WriteToTextStream(outputStreamWriter);
                            printKeys = false;
                        }
                        outputStreamWriter.WriteLine();

                        LogCalculator.WriteLogData(newLog, outputStreamWriter, 0f);
                    }
                }
                printKeys2 = false;
            }

            if (beforeLog1.DissipationLog != null)
            {
                for (int i = 0; i < beforeLog1.DissipationLog.Cases.Count(); i++)
                {
                    for (int j = 0; j < beforeLog1.DissipationLog.Cases[i].Count(); j++)
                    {

                        LogFileWriter newLog = WriterFactory.Invoke();
                        newLog.CreateNewForOther(beforeLog1.DissipationLog.Cases[i][j]);

                        if (printKeys)
                        {
                            newLog.WriteToTextStream(outputStreamWriter);
                            printKeys = false;
                        }
                        outputStreamWriter.WriteLine();

                        if (!printKeys2)
                        {
                            // The column positions come from the before log's dissipation layout,
                            // not this instance's, so the rewrite follows that log's own order.
                            if (no_axial)
                            {
                                foreach (var row in beforeLog1.DissipationLog.Cases[i][j].DataTable)
                                {
                                    var rowList = row.ToList();
                                    int dissipationPressureIndex =
                                        beforeLog1.DissipationLog.LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.DissipationPressureAvg);
                                    float tempVal1 = (float)Math.Round(rowList[dissipationPressureIndex], 2);
                                    rowList.RemoveAt(dissipationPressureIndex);
                                    rowList.Insert(dissipationPressureIndex, tempVal1);

                                    int pressureIndex = beforeLog1.DissipationLog.LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.MIPPressureAvg);

                                    float tempVal2 = (float)Math.Round(row[pressureIndex], 2);
                                    rowList.RemoveAt(pressureIndex);
                                    rowList.Insert(pressureIndex, (float)Math.Round(tempVal2 + offset, 2));

                                    int dissipationMotorSpeedColumnIndex =
                                        beforeLog1.DissipationLog.LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.DissipationMotorSpeed);
                                    float tempVal3 = row[dissipationMotorSpeedColumnIndex];
                                    rowList.RemoveAt(dissipationMotorSpeedColumnIndex);
                                    rowList.Insert(dissipationMotorSpeedColumnIndex, (float)Math.Round(tempVal3 + dissipationMotorSpeedOffset, 3));

                                    foreach (float val in rowList)
                                    {
                                        outputStreamWriter.Write(val);
                                        outputStreamWriter.Write('\t');
                                    }
                                    outputStreamWriter.WriteLine();
                                }
                            }
                            else
                            {
                                LogCalculator.WriteLogData(newLog, outputStreamWriter, 0f);
                            }
                        }
                        else
                        {
                            LogCalculator.WriteLogData(newLog, outputStreamWriter, 0f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The column treated as RPM is this instance's MIPPressureAvg position. Callers such as
        /// CopyFile2 and ResetOutputFile call it only for the exception it throws when that column
        /// is missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected int IndexOfRPMColumn()
        {
            if (LogTypeSpecific.GetLogFileColumns().Contains(ColumnType.MIPPressureAvg))
            {
                return LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.MIPPressureAvg);
            }
            throw new Exception("Unable to find 'MIP RPM' column");
        }

        /// <summary>
        /// Returns this instance's DissipationMotorSpeed position. OffsetCellValues applies it to
        /// the converted and before rows alike, and it throws when the column is absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected int IndexOfMotorSpeedColumn()
        {
            if (LogTypeSpecific.GetLogFileColumns().Contains(ColumnType.DissipationMotorSpeed))
            {
                return LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.DissipationMotorSpeed);
            }
            throw new Exception("Unable to find 'Dissipation Motor Speed' column");
        }

        /// <summary>
        /// The converted log must have a MeanValveState column or this throws. Rows with NaN there
        /// are counted, and invalid rows are assumed to sit at the end of the table. For a
        /// non-axial before log, the offset is the RPM value of the last valid converted row: 10
        /// rows with 2 invalid gives row index 7. Otherwise it is the before log's first-row RPM
        /// value. Both are rounded to 4 places.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected float Offset(ILogFile convertedLog, ILogFile beforeLog, int RPMColumnIndex)
        {
            int rpmInvalidInputs = 0;
            bool no_axial = IsNotAxialLog(beforeLog);
            float offset = 0;
            if (convertedLog.LogTypeSpecific.GetLogFileColumns().Contains(ColumnType.MeanValveState))
            {
                int meanValveState = convertedLog.LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.MeanValveState);
                foreach (DataRow row in convertedLog.DataTable)
                {
                    if (float.IsNaN(row[meanValveState]))
                    {
                        rpmInvalidInputs++;
                    }
                }
                // The loop body runs at most once. With an empty before log it never runs, so the
                // offset stays 0.
                foreach (DataRow row2 in beforeLog.DataTable)
                {
                    if (no_axial)
                    {
                        offset = (float)Math.Round(
                            convertedLog.DataTable[convertedLog.DataTable.Count() - rpmInvalidInputs - 1][RPMColumnIndex],
                            4);
                        break;
                    }
                    else
                    {
                        offset = (float)Math.Round(row2[RPMColumnIndex], 4);
                        break;
                    }
                }
                return offset;
            }
            throw new Exception("Unable to find 'RPM' column");
        }

        /// <summary>
        /// Converts a value into the metric unit of the MIPPressureAvg column defined in
        /// LogBeingWritten, rounded to 4 places. The converter's unit is set to the metric unit
        /// first, so the result does not depend on the converter's previous state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected float DissipationMotorSpeedOffset(float MeanValveStateColumnValue)
        {
            LogFileColumn col = LogBeingWritten.GetColumns()[ColumnType.MIPPressureAvg];
            MetricToNativeConverter conv = col.GetConverter();
            conv.CurrentUnit = col.MetricUnit;
            return (float)Math.Round(conv.ConvertFromNative(MeanValveStateColumnValue), 4);
        }

        /// <summary>
        /// Copies the .kix sibling of each input to the output's .kix. When both exist, the before
        /// log's copy is written second and overwrites the converted one. For an .hpt/.xls pairing,
        /// the .kix files are looked up inside freshly unzipped copies of both inputs instead of
        /// next to them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OptimallyCombineReadMe(string convertedLogPath, string beforeLogPath, string outputLogFile)
        {
            string convertedLogReadMePath = Path.ChangeExtension(convertedLogPath, ".kix");
            string beforeLogReadMePath = Path.ChangeExtension(beforeLogPath, ".kix");

            if (Path.GetExtension(convertedLogPath) == ".hpt" && Path.GetExtension(beforeLogPath) == ".xls")
            {
                convertedLogPath = UnZip(convertedLogPath);
                beforeLogPath = UnZip(beforeLogPath);
                convertedLogReadMePath = Path.Combine(convertedLogPath, Path.GetFileName(convertedLogReadMePath));
                beforeLogReadMePath = Path.Combine(beforeLogPath, Path.GetFileName(beforeLogReadMePath));
            }

            string outputLogReadMePath;
            if (File.Exists(convertedLogReadMePath))
            {
                outputLogReadMePath = Path.ChangeExtension(outputLogFile, ".kix");
                CopyFile(convertedLogReadMePath, outputLogReadMePath);
            }
            if (File.Exists(beforeLogReadMePath))
            {
                outputLogReadMePath = Path.ChangeExtension(outputLogFile, ".kix");
                CopyFile(beforeLogReadMePath, outputLogReadMePath);
            }

            if (Path.GetExtension(convertedLogPath) == ".hpt" && Path.GetExtension(beforeLogPath) == ".xls")
            {
                DeleteDirectory(convertedLogPath);
                DeleteDirectory(beforeLogPath);
            }
        }

        /// <summary>
        /// Merges the .trp siblings. If both exist, the converted file's header is combined with
        /// the before file's body. If only one exists, it is copied with its file-name header
        /// renamed. If neither exists, nothing is written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OptimallyCombineXLS(string convertedLogPath, string beforeLogPath, string outputLogFile)
        {
            string convertedLogXLSPath = Path.ChangeExtension(convertedLogPath, ".trp");
            string beforeLogXLSPath = Path.ChangeExtension(beforeLogPath, ".trp");
            string outputLogXLSPath = Path.ChangeExtension(outputLogFile, ".trp");

            if (DoesFileExist(convertedLogXLSPath, beforeLogXLSPath))
            {
                CopyFileFromFirstParameterToThird(convertedLogXLSPath, beforeLogXLSPath, outputLogXLSPath);
            }
            else if (OnlyFirstFileExists(convertedLogXLSPath, beforeLogXLSPath))
            {
                CopyFile3(convertedLogXLSPath, outputLogXLSPath);
            }
            else if (OnlySecondFileExists(convertedLogXLSPath, beforeLogXLSPath))
            {
                CopyFile3(beforeLogXLSPath, outputLogXLSPath);
            }
        }

        /// <summary>
        /// Reserves a new random temp folder and makes it the output archive's temp folder.
        /// Qualifying entries from both input archives are then added at the archive root.
        /// Converted entries are extracted straight into the folder. Before entries are extracted
        /// into ExtractFolder first, so a rename can be applied on the move to the folder root. A
        /// renamed target that already exists is neither moved nor added again, so the first entry
        /// to claim a name wins.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OptimallyCombineEIN(string convertedLogXLSPath, string beforeLogXLSPath, float Offset, ZipFile ZipObj)
        {
            string tempFolder;
            // The loop retries until the random path names neither a folder nor a file, then
            // creates it. Later extraction therefore never mixes with existing content.
            do
            {
                tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                if (Directory.Exists(tempFolder) || File.Exists(tempFolder))
                {
                    tempFolder = null;
                }
                else
                {
                    Directory.CreateDirectory(tempFolder);
                }
            } while (tempFolder == null);
            // DotNetZip takes only a folder that exists, so it is set once the folder is made.
            ZipObj.TempFileFolder = tempFolder;

            using (ZipFile convertedZipFile = new ZipFile(convertedLogXLSPath))
            {
                foreach (ZipEntry entry in convertedZipFile.Where(x => Regex.IsMatch(x.FileName, ConvertedEntryPattern)))
                {
                    if (!Regex.IsMatch(entry.FileName.ToLower(), ConvertedExcludePattern) && IsInsideFolder(ZipObj.TempFileFolder, entry.FileName))
                    {
                        entry.Extract(ZipObj.TempFileFolder, ExtractExistingFileAction.OverwriteSilently);
                        ZipObj.AddFile(Path.Combine(ZipObj.TempFileFolder, entry.FileName), "");
                    }
                }

                // The single entry with the exact name ConvertedEntryName is taken even if it does
                // not match the entry pattern. Only the first such entry is extracted.
                IEnumerable<ZipEntry> namedEntries = convertedZipFile.Where(x => x.FileName == ConvertedEntryName);
                if (namedEntries.Count() > 0 && IsInsideFolder(ZipObj.TempFileFolder, ConvertedEntryName))
                {
                    namedEntries.First().Extract(ZipObj.TempFileFolder, ExtractExistingFileAction.OverwriteSilently);
                    ZipObj.AddFile(Path.Combine(ZipObj.TempFileFolder, ConvertedEntryName), "");
                }
            }

            using (ZipFile beforeZipFile = new ZipFile(beforeLogXLSPath))
            {
                foreach (ZipEntry entry in beforeZipFile.Where(x => Regex.IsMatch(x.FileName, BeforeEntryPattern)))
                {
                    if (!Regex.IsMatch(entry.FileName.ToLower(), BeforeExcludePattern))
                    {
                        string fileName = entry.FileName;
                        // A file name is renamed only for a positive offset. The matched number
                        // has '_' turned into the culture's decimal separator, is parsed, and the
                        // offset is added. The result is formatted and written back with '_', so
                        // "12_5" with offset 3 becomes 15.5 before formatting.
                        if (Offset > 0f)
                        {
                            Match valueMatch = Regex.Match(entry.FileName, ValuePattern);
                            if (valueMatch.Success)
                            {
                                char separator = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                float value = float.Parse(valueMatch.Value.Replace('_', separator)) + Offset;
                                fileName = Regex.Replace(entry.FileName, ValueReplacePattern, value.ToString(ValueFormat).Replace(separator, '_'));
                            }
                        }
                        // Both the extraction path and the renamed target must resolve inside the
                        // temp folder, otherwise the entry is skipped.
                        if (!IsInsideFolder(Path.Combine(ZipObj.TempFileFolder, ExtractFolder), entry.FileName) || !IsInsideFolder(ZipObj.TempFileFolder, fileName))
                        {
                            continue;
                        }
                        entry.Extract(Path.Combine(ZipObj.TempFileFolder, ExtractFolder));
                        if (!File.Exists(Path.Combine(ZipObj.TempFileFolder, fileName)))
                        {
                            File.Move(Path.Combine(Path.Combine(ZipObj.TempFileFolder, ExtractFolder), entry.FileName), Path.Combine(ZipObj.TempFileFolder, fileName));
                            ZipObj.AddFile(Path.Combine(ZipObj.TempFileFolder, fileName), "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Combines the .txt siblings that sit next to the raw input paths. A missing input is
        /// recorded as "'File Not Found" rather than failing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OptimallyCombineTXT(string convertedLogPath, string beforeLogPath, string outputLogFile)
        {
            string convertedLogTXTPath = Path.ChangeExtension(convertedLogPath, ".txt");
            string beforeLogTXTPath = Path.ChangeExtension(beforeLogPath, ".txt");
            string outputLogTXTPath = Path.ChangeExtension(outputLogFile, ".txt");

            CombineTextFiles(convertedLogTXTPath, beforeLogTXTPath, outputLogTXTPath);
        }

        /// <summary>
        /// Each input is unzipped so its inner .txt of the same base name can be used. The
        /// tab-delimited merge only happens when both inner files exist. Both temp folders are
        /// deleted afterwards whether or not a merge took place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OptimallyCombineXLSX(string convertedLogPath, string beforeLogPath, string outputLogFile)
        {
            string convertedLogTXTPath = Path.ChangeExtension(convertedLogPath, ".txt");
            string beforeLogTXTPath = Path.ChangeExtension(beforeLogPath, ".txt");
            string outputLogTXTPath = Path.ChangeExtension(outputLogFile, ".txt");

            string unzippedConvertedLogDirectory = UnZip(convertedLogPath);
            string unzippedBeforeLogDirectory = UnZip(beforeLogPath);
            if (unzippedConvertedLogDirectory != null)
            {
                convertedLogTXTPath = Path.Combine(unzippedConvertedLogDirectory, Path.GetFileName(convertedLogTXTPath));
            }
            if (unzippedBeforeLogDirectory != null)
            {
                beforeLogTXTPath = Path.Combine(unzippedBeforeLogDirectory, Path.GetFileName(beforeLogTXTPath));
            }
            if (DoesFileExist(convertedLogTXTPath, beforeLogTXTPath))
            {
                CombineTabDelFiles(convertedLogTXTPath, beforeLogTXTPath, outputLogTXTPath);
            }
            DeleteDirectory(unzippedConvertedLogDirectory);
            DeleteDirectory(unzippedBeforeLogDirectory);
        }

        /// <summary>
        /// Extracts every entry that resolves inside a new random temp folder, overwriting
        /// silently, and returns that folder. Entries resolving outside it are skipped without
        /// notice. The caller owns the folder and removes it with DeleteDirectory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected string UnZip(string zippedFolder)
        {
            string folderPath = null;
            // get a temp folder that files can be extracted to
            do
            {
                folderPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                if (Directory.Exists(folderPath) || File.Exists(folderPath))
                {
                    folderPath = null;
                }
                else
                {
                    Directory.CreateDirectory(folderPath);
                }
            } while (folderPath == null);

            ZipFile zipZipFile = new ZipFile(zippedFolder);

            foreach (ZipEntry entry in zipZipFile)
            {
                if (IsInsideFolder(folderPath, entry.FileName))
                {
                    entry.Extract(folderPath, ExtractExistingFileAction.OverwriteSilently);
                }
            }

            return folderPath;
        }

        /// <summary>
        /// A single separator is appended to the base path so a sibling with the same prefix does
        /// not count as inside: "C:\t\ab" does not contain "C:\t\abc\x". The comparison ignores
        /// case. An entry such as "../x.txt" resolves above the base folder and gives false.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string entryName)
        {
            string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseFolder, entryName));
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Accepts null or a missing path without error and deletes recursively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void DeleteDirectory(string directory)
        {
            if (directory != null && Directory.Exists(directory))
            {
                Directory.Delete(directory, true);
            }
        }

        /// <summary>
        /// Writes a quote-prefixed header naming the output and both sources, then the converted
        /// file's full text, two blank lines, and the before file's full text. OptimallyCombineXLSX
        /// calls it only after DoesFileExist has confirmed both inputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CombineTabDelFiles(string convertedLogPath, string beforeLogPath, string outputFile)
        {
            string convertedLogFileName = Path.GetFileNameWithoutExtension(convertedLogPath);
            string beforeLogFileName = Path.GetFileNameWithoutExtension(beforeLogPath);
            string outputFileName = Path.GetFileName(outputFile);

            StreamReader convertedLogStreamRelader = new StreamReader(convertedLogPath);
            StreamWriter outputStreamWriter = new StreamWriter(outputFile);

            outputStreamWriter.WriteLine("'File Name: {0}", outputFileName);
            outputStreamWriter.WriteLine("'Combined from files: {0}", convertedLogFileName);
            outputStreamWriter.WriteLine("'                and: {0}", beforeLogFileName);
            outputStreamWriter.WriteLine();
            outputStreamWriter.WriteLine("'Below are data from:");
            if (File.Exists(convertedLogPath))
            {
                outputStreamWriter.Write(convertedLogStreamRelader.ReadToEnd());
            }
            else
            {
                outputStreamWriter.WriteLine("'File Not Found");
            }
            convertedLogStreamRelader.Close();
            outputStreamWriter.WriteLine();
            outputStreamWriter.WriteLine();
            convertedLogStreamRelader = new StreamReader(beforeLogPath);

            outputStreamWriter.WriteLine("'Below are anonymized data from:");
            if (File.Exists(beforeLogPath))
            {
                outputStreamWriter.Write(convertedLogStreamRelader.ReadToEnd());
            }
            else
            {
                outputStreamWriter.WriteLine("'File Not Found");
            }
            convertedLogStreamRelader.Close();
            outputStreamWriter.Close();
        }

        /// <summary>
        /// True only when both paths exist. It decides whether a merge is attempted or a single
        /// file is copied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool DoesFileExist(string convertedLoglogFile, string beforeLogFile)
        {
            if (File.Exists(convertedLoglogFile) && File.Exists(beforeLogFile))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when only the converted file exists. OptimallyCombineXLS then copies that file
        /// alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool OnlyFirstFileExists(string convertedLoglogFile, string beforeLogFile)
        {
            if (File.Exists(convertedLoglogFile) && !File.Exists(beforeLogFile))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when only the before file exists. OptimallyCombineXLS then copies that file alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool OnlySecondFileExists(string convertedLoglogFile, string beforeLogFile)
        {
            if (!File.Exists(convertedLoglogFile) && File.Exists(beforeLogFile))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when neither path exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool NoFileExists(string convertedLoglogFile, string beforeLogFile)
        {
            if (!File.Exists(convertedLoglogFile) && !File.Exists(beforeLogFile))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The lookarounds in RE make only the file name inside a "\tFile Name:
        /// &lt;name&gt;\tCombined@: N/A" header change. The converted text is then written up to,
        /// but not including, its first line containing BEGIN (case-insensitive). The before text
        /// follows from its own first BEGIN line to the end, giving the converted header with the
        /// before body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CopyFileFromFirstParameterToThird(string convertedLoglogFile, string beforeLogFile, string outputFile)
        {
            string convertedLogfileName = Path.GetFileName(convertedLoglogFile);
            string beforeLogfileName = Path.GetFileName(beforeLogFile);
            string outputFileName = Path.GetFileName(outputFile);
            Regex RE = new Regex("(?<=\tFile Name:[ ]+)" + Regex.Escape(convertedLogfileName) + "(?=\tCombined@:[ ]+N/A)",
                            RegexOptions.IgnoreCase | RegexOptions.Compiled);

            Regex RE3 = new Regex(@"BEGIN", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            StreamReader sr = new StreamReader(convertedLoglogFile);
            string strInputText = sr.ReadToEnd();
            sr.Close();
            StreamWriter sw = new StreamWriter(outputFile);
            string strReplace = RE.Replace(strInputText, outputFileName);
            // Splitting on '\n' leaves any '\r' on the lines, and each line is written back with
            // '\n', so line endings are carried through as they were.
            string[] as1 = strReplace.Split(new char[] { '\n' });
            foreach (var s in as1)
            {
                if (RE3.Match(s).Success)
                {
                    break;
                }
                else
                {
                    sw.Write(s);
                    sw.Write('\n');
                }
            }

            strInputText = new StreamReader(beforeLogFile).ReadToEnd();
            string[] as2 = strInputText.Split(new char[] { '\n' });
            {
                bool isExecuted = false;
                foreach (var S in as2)
                {
                    if (RE3.Match(S).Success)
                    {
                        isExecuted = true;
                    }

                    if (isExecuted)
                    {
                        sw.Write(S);
                        sw.Write('\n');
                    }
                }
            }
            sw.Close();
        }

        /// <summary>
        /// Copies a whole file, replacing only the name in a space-separated "File Name:
        /// &lt;name&gt; Combined @: N/A" header with the output's file name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CopyFile3(string sourceFile, string outputFile)
        {
            string sourceFileName = Path.GetFileName(sourceFile);
            string outputFileName = Path.GetFileName(outputFile);
            Regex RE = new Regex(@"(?<=File Name:[ ]+)" + Regex.Escape(sourceFileName) + @"(?=[ ]+Combined @:[ ]+N/A)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            StreamReader sr = new StreamReader(sourceFile);
            string strInputText = sr.ReadToEnd();
            sr.Close();
            string strReplace = RE.Replace(strInputText, outputFileName);
            StreamWriter sw = new StreamWriter(outputFile);
            sw.Write(strReplace);
            sw.Close();
        }

        /// <summary>
        /// Reads the source fully and writes it to the output. StreamWriter's default encoding
        /// applies to the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CopyFile(string sourceFile, string outputFile)
        {
            StreamReader sr = new StreamReader(sourceFile);
            string strInputText = sr.ReadToEnd();
            sr.Close();
            StreamWriter sw = new StreamWriter(outputFile);
            sw.Write(strInputText);
            sw.Close();
        }

        /// <summary>
        /// Builds a combined file from a converted part and a before part. Both offsets come from
        /// this instance: offset0 from Offset0 and offset1 from its unit conversion. On the before
        /// file's BEGIN lines, each Offset0Pattern match is replaced by offset0 and a tab, and each
        /// Offset1Pattern match by offset1 and a tab. The step flag records whether the "End of
        /// file" layout was handled, so the BEGIN-based layout is tried only otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CopyFileWithOffsets(string convertedLogXLSXPath, string beforeLogXLSXPath, string outputLogXLSXPath)
        {
            string convertedLogFileName = Path.GetFileName(convertedLogXLSXPath);
            string beforeLogFileName = Path.GetFileName(beforeLogXLSXPath);
            string outputLogFileName = Path.GetFileName(outputLogXLSXPath);
            IndexOfRPMColumn();
            float offset0 = Offset0();
            float offset1 = DissipationMotorSpeedOffset(offset0);

            Regex RE = new Regex(@"(?<=\tFile Name:[ ]+)" + Regex.Escape(convertedLogFileName) + @"(?=\t[ ]+Combined @:[ ]+N/A[ ]\t)",
                                            RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex RE7 = new Regex(@"^End of file$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex RE3 = new Regex(@"BEGIN", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex RE4 = new Regex(Offset0Pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex RE5 = new Regex(Offset1Pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);

            StreamReader sr = new StreamReader(convertedLogXLSXPath);
            string strInputText = sr.ReadToEnd();
            sr.Close();
            StreamWriter sw = new StreamWriter(outputLogXLSXPath);
            string offset0new = offset0.ToString() + "\t";
            string offset1new = offset1.ToString() + "\t";
            bool step = false;
            string strReplace;

            strReplace = RE.Replace(strInputText, outputLogFileName);
            // In this layout, converted lines are copied up to and including the "End of file"
            // line plus one more. Before lines after its own marker follow, with the "Rev #\tRev
            // Timestamp" header line dropped.
            if (RE7.Match(strReplace).Success)
            {
                char[] split = new char[] { '\n' };

                string[] as1 = strReplace.Split(split);
                bool isnext = false;
                foreach (var s in as1)
                {
                    if (RE7.Match(s).Success)
                    {
                        sw.Write(s);
                        sw.Write('\n');
                        isnext = true;
                    }
                    else
                    {
                        if (isnext)
                        {
                            sw.Write(s);
                            sw.Write('\n');
                            break;
                        }
                        else
                        {
                            sw.Write(s);
                            sw.Write('\n');
                        }
                    }
                }

                strInputText = new StreamReader(beforeLogXLSXPath).ReadToEnd();

                string[] as2 = strInputText.Split(split);
                {
                    bool isExecuted = false;
                    foreach (var s in as2)
                    {
                        if (RE7.Match(s).Success)
                        {
                            isExecuted = true;
                        }
                        else if (isExecuted)
                        {
                            if (RE3.Match(s).Success)
                            {
                                string changedVal = RE4.Replace(s, offset0new);
                                changedVal = RE5.Replace(changedVal, offset1new);
                                sw.Write(changedVal);
                                sw.Write('\n');
                            }
                            else if (s.TrimEnd(new char[] { '\r' }) != "Rev #\tRev Timestamp")
                            {
                                sw.Write(s);
                                sw.Write('\n');
                            }
                        }
                    }
                    step = true;
                }
            }

            if (!step)
            {
                // This is the BEGIN-split fallback. The converted header is written up to its
                // first BEGIN line, followed by the before file from that line on, with the BEGIN
                // line's offset patterns replaced. If neither layout matches, the output is left
                // empty.
                if (RE3.Match(strReplace).Success)
                {
                    char[] split = new char[] { '\n' };

                    string[] as1 = strReplace.Split(split);
                    foreach (var s in as1)
                    {
                        if (RE3.Match(s).Success)
                        {
                            break;
                        }
                        else
                        {
                            sw.Write(s);
                            sw.Write('\n');
                        }
                    }

                    strInputText = new StreamReader(beforeLogXLSXPath).ReadToEnd();

                    string[] as2 = strInputText.Split(split);
                    {
                        bool isExecuted = false;
                        foreach (var s in as2)
                        {
                            if (RE3.Match(s).Success)
                            {
                                string changedVal = RE4.Replace(s, offset0new);
                                changedVal = RE5.Replace(changedVal, offset1new);
                                sw.Write(changedVal);
                                sw.Write('\n');
                                isExecuted = true;
                            }
                            else if (isExecuted)
                            {
                                sw.Write(s);
                                sw.Write('\n');
                            }
                        }
                    }
                }
            }
            sw.Close();
        }

        /// <summary>
        /// Copies the converted file line by line. The matched "File Name : &lt;name&gt;" header
        /// text is replaced by the output's file name, and every line equal to "Begin file" has its
        /// offset patterns replaced by offset0 and offset1, each followed by a tab.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CopyFile2(string convertedLogFile, string outputFile)
        {
            string filename = Path.GetFileName(convertedLogFile);
            string filename3 = Path.GetFileName(outputFile);
            IndexOfRPMColumn();
            float offset0 = Offset0();
            float offset1 = DissipationMotorSpeedOffset(offset0);
            string offset0new = offset0.ToString() + "\t";
            string offset1new = offset1.ToString() + "\t";

            Regex RE2 = new Regex(@"File Name( +): +" + Regex.Escape(filename) + @"(?=([ ]|\t)+Combined @:[ ]+N/A)",
                            RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex RE6 = new Regex(@"^Begin file$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex RE7 = new Regex(Offset0Pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex RE8 = new Regex(Offset1Pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);

            StreamReader sr = new StreamReader(convertedLogFile);
            string strInputText = sr.ReadToEnd();
            sr.Close();

            StreamWriter sw = new StreamWriter(outputFile);
            string strReplace = RE2.Replace(strInputText, filename3);

            foreach (string s in strReplace.Split(new char[] { '\n' }))
            {
                if (RE6.Match(s).Success)
                {
                    string s1 = RE7.Replace(s, offset0new);
                    s1 = RE8.Replace(s1, offset1new);
                    sw.Write(s1);
                    sw.Write('\n');
                }
                else
                {
                    sw.Write(s);
                    sw.Write('\n');
                }
            }

            sw.Close();
        }

        /// <summary>
        /// Performs the same checks as the copy methods: the RPM column, Offset0, and the converter
        /// lookup, plus the extension lookup for this LogType. Any missing column or unlisted type
        /// throws before the output is touched. Only then is the file created or truncated to
        /// empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ResetOutputFile(string outputFile)
        {
            IndexOfRPMColumn();
            float offset0 = Offset0();
            DissipationMotorSpeedOffset(offset0);
            string extension = ConvertOptLogHandler[LogType];
            new StreamWriter(outputFile).Close();
        }

        /// <summary>
        /// Returns this instance's RPM value from the last row whose MeanValveState is not NaN,
        /// rounded to 2 places. Invalid rows are assumed to be at the end: 8 rows with 1 NaN reads
        /// row index 6. It throws when the MeanValveState column is missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected float Offset0()
        {
            int rpmInvalidInputs = 0;
            if (LogTypeSpecific.GetLogFileColumns().Contains(ColumnType.MeanValveState))
            {
                int meanValveState = LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.MeanValveState);
                foreach (DataRow row in DataTable)
                {
                    if (float.IsNaN(row[meanValveState]))
                    {
                        rpmInvalidInputs++;
                    }
                }
                return (float)Math.Round(DataTable[DataTable.Count() - rpmInvalidInputs - 1][LogTypeSpecific.GetLogFileColumns().IndexOf(ColumnType.MIPPressureAvg)], 2);
            }
            throw new Exception("Unable to find 'RPM' column");
        }

        /// <summary>
        /// Uses the same layout as CombineTabDelFiles, but a reader is opened only for a file that
        /// exists, so either input may be missing. inputReader is reset to null between the two
        /// parts so the second conditional close cannot close the first reader again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CombineTextFiles(string convertedLogPath, string beforeLogPath, string outputFile)
        {
            string convertedLogFileName = Path.GetFileNameWithoutExtension(convertedLogPath);
            string beforeLogFileName = Path.GetFileNameWithoutExtension(beforeLogPath);
            string outputFileName = Path.GetFileName(outputFile);

            StreamReader inputReader = null;
            StreamWriter outputStreamWriter = new StreamWriter(outputFile);

            outputStreamWriter.WriteLine("'File Name: {0}", outputFileName);
            outputStreamWriter.WriteLine("'Combined from files: {0}", convertedLogFileName);
            outputStreamWriter.WriteLine("'                and: {0}", beforeLogFileName);
            outputStreamWriter.WriteLine();
            outputStreamWriter.WriteLine("'Below are data from:");
            if (File.Exists(convertedLogPath))
            {
                outputStreamWriter.Write((inputReader = new StreamReader(convertedLogPath)).ReadToEnd());
            }
            else
            {
                outputStreamWriter.WriteLine("'File Not Found");
            }
            inputReader?.Close();
            outputStreamWriter.WriteLine();
            outputStreamWriter.WriteLine();
            inputReader = null;

            outputStreamWriter.WriteLine("'Below are anonymized data from:");
            if (File.Exists(beforeLogPath))
            {
                outputStreamWriter.Write((inputReader = new StreamReader(beforeLogPath)).ReadToEnd());
            }
            else
            {
                outputStreamWriter.WriteLine("'File Not Found");
            }
            inputReader?.Close();
            outputStreamWriter.Close();
        }
    }
}
