/*
 * Builds a fixed catalogue of instrument log types and exposes it as a dictionary keyed by
 * LogType. The constructor holds a literal table of LogTypeRecord entries, each giving a display
 * name, index column, unit system, chart columns, optional secondary chart columns and display
 * types, an optional chart count and one or more column sets. Each record becomes an immutable
 * LogTypeInfo, and each of its column sets becomes a ColumnSetInfo. Column types are resolved to
 * column-info objects through a dictionary taken from the constructor argument. Each ColumnSetInfo
 * keeps a back-reference to its owning LogTypeInfo, its position, a column-to-position map and the
 * distinct root columns. Column sets compare equal by log type and ordered column list.
 */
namespace DRARENEX {
    using Fennoro.Log.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Catalogue of log-type descriptions, fully built in the constructor. After construction the
    /// only member that exposes it is the dictionary getter.
    /// </summary>
    public class LAOHKPNLIEHEMOKPPEINNCIBJDDNKJGKHOLO : FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL
    {
        /// <summary>
        /// Filled once, at the end of the constructor, with one entry per record in the table (24
        /// records, each with a distinct LogType).
        /// </summary>
        private IDictionary<LogType, IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP> logTypesInfo;

        /// <summary>
        /// Returns the same dictionary instance on every call; no copy is made here. A LogType with
        /// no record, such as LogType.Invalid, is not a key, so the indexer throws
        /// KeyNotFoundException for it and TryGetValue returns false.
        /// </summary>
        public IDictionary<LogType, IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP> HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()
        {
            return logTypesInfo;
        }

        /// <summary>
        /// Only writer of logTypesInfo; the constructor calls it as its last step.
        /// </summary>
        private void SetLogTypesInfo(IDictionary<LogType, IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP> value)
        {
            logTypesInfo = value;
        }

        /// <summary>
        /// The columnsInfo argument supplies the ColumnType-to-column-info dictionary. Its
        /// CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG method is called once per record, inside the
        /// conversion lambda. Any ColumnType named in any column set must be a key of that
        /// dictionary, or construction throws KeyNotFoundException. ColumnType.None needs no entry,
        /// because no column set in the table lists it.
        /// </summary>
        public LAOHKPNLIEHEMOKPPEINNCIBJDDNKJGKHOLO(DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnsInfo)
        {
            // Conventions of the table: a record without ChartCount gets the number of its
            // ChartColumns, and one without SecondaryChartColumns or ChartDisplayTypes gets empty
            // lists. A record without IndexColumn or UnitSystem keeps the enum's default value.
            // Most column sets start with Depth or Time, but the FFD and FFDHpt sets start with
            // LFFD. Within a record, the sets are kept in list order and numbered from 0, and the
            // last one is what the last-set accessor returns. Adding a column type here requires a
            // matching entry in the column-info dictionary.
            var records = new[]
            {
                new LogTypeRecord
                {
                    // Worked example: this EC record sets no ChartCount, so its chart count is 2
                    // (EC and Rop). Its three column sets get indexes 0, 1 and 2. Set 2 (Depth,
                    // EC, Rop, DepthConv, RopConv) is the one the last-set accessor returns.
                    LogType = LogType.EC,
                    Name = "CPT",
                    ChartColumns = new[] { ColumnType.EC, ColumnType.Rop },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[] { ColumnType.Depth, ColumnType.EC, ColumnType.Rop },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.DupEC, ColumnType.Rop,
                            ColumnType.DepthConv,
                            ColumnType.RopConv
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.DepthConv,
                            ColumnType.RopConv
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.OpticalEC,
                    Name = "CPT",
                    ChartColumns = new[]
                    {
                        ColumnType.EC, ColumnType.Rop, ColumnType.Fluorescence, ColumnType.FPS
                    },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.DepthConv,
                            ColumnType.RopConv,
                            ColumnType.Fluorescence, ColumnType.FPS
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.DepthConv,
                            ColumnType.RopConv,
                            ColumnType.Fluorescence, ColumnType.FPS, ColumnType.OpticalPower
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.Oip,
                    Name = "CPT",
                    ChartCount = 3,
                    ChartColumns = new[]
                    {
                        ColumnType.EC, ColumnType.Fluorescence, ColumnType.Fluorescence,
                        ColumnType.FPS
                    },
                    ChartDisplayTypes = new[]
                    {
                        ColumnDisplayType.Standard, ColumnDisplayType.Standard,
                        ColumnDisplayType.OipSingleImageDisplay
                    },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.DepthConv,
                            ColumnType.RopConv,
                            ColumnType.Fluorescence, ColumnType.FPS
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.DepthConv,
                            ColumnType.RopConv,
                            ColumnType.Fluorescence, ColumnType.FPS, ColumnType.OpticalPower
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.DepthConv,
                            ColumnType.RopConv,
                            ColumnType.Fluorescence, ColumnType.Fluorescence2, ColumnType.FPS,
                            ColumnType.OpticalPower
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.DepthConv,
                            ColumnType.RopConv,
                            ColumnType.Fluorescence, ColumnType.Fluorescence2, ColumnType.FPS,
                            ColumnType.OpticalPower, ColumnType.Photodiode
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.OipTime,
                    Name = "CPT",
                    IndexColumn = ColumnType.Time,
                    ChartColumns = new[] { ColumnType.EC, ColumnType.Fluorescence, ColumnType.OpticalPower },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[] { ColumnType.Time, ColumnType.EC, ColumnType.Fluorescence, ColumnType.OpticalPower, ColumnType.FPS }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.OipHpt,
                    Name = "CPT",
                    ChartCount = 4,
                    ChartColumns = new[]
                    {
                        ColumnType.EC, ColumnType.HptMax, ColumnType.Fluorescence, ColumnType.Fluorescence,
                        ColumnType.Rop, ColumnType.HptMin,
                        ColumnType.FlowMin, ColumnType.LineMin, ColumnType.OpticalPower, ColumnType.FPS
                    },
                    SecondaryChartColumns = new[] { ColumnType.None, ColumnType.FlowMax },
                    ChartDisplayTypes = new[]
                    {
                        ColumnDisplayType.Standard, ColumnDisplayType.Standard, ColumnDisplayType.Standard,
                        ColumnDisplayType.OipSingleImageDisplay
                    },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.DepthConv,
                            ColumnType.RopConv,
                            ColumnType.HptMin, ColumnType.HptAvg, ColumnType.HptMax, ColumnType.FlowMin,
                            ColumnType.FlowAvg, ColumnType.FlowMax, ColumnType.LineMin,
                            ColumnType.LineAvg, ColumnType.LineMax, ColumnType.HptMinConv, ColumnType.HptAvgConv,
                            ColumnType.HptMaxConv,
                            ColumnType.LineMinConv, ColumnType.LineAvgConv, ColumnType.LineMaxConv,
                            ColumnType.HptDepth, ColumnType.Fluorescence,
                            ColumnType.OpticalPower, ColumnType.FPS
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.DepthConv,
                            ColumnType.RopConv,
                            ColumnType.HptMin, ColumnType.HptAvg, ColumnType.HptMax, ColumnType.FlowMin,
                            ColumnType.FlowAvg, ColumnType.FlowMax, ColumnType.LineMin,
                            ColumnType.LineAvg, ColumnType.LineMax, ColumnType.HptMinConv, ColumnType.HptAvgConv,
                            ColumnType.HptMaxConv,
                            ColumnType.LineMinConv, ColumnType.LineAvgConv, ColumnType.LineMaxConv,
                            ColumnType.HptDepth, ColumnType.Fluorescence,
                            ColumnType.Fluorescence2, ColumnType.OpticalPower, ColumnType.FPS
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.DepthConv,
                            ColumnType.RopConv,
                            ColumnType.HptMin, ColumnType.HptAvg, ColumnType.HptMax, ColumnType.FlowMin,
                            ColumnType.FlowAvg, ColumnType.FlowMax, ColumnType.LineMin,
                            ColumnType.LineAvg, ColumnType.LineMax, ColumnType.HptMinConv, ColumnType.HptAvgConv,
                            ColumnType.HptMaxConv,
                            ColumnType.LineMinConv, ColumnType.LineAvgConv, ColumnType.LineMaxConv,
                            ColumnType.HptDepth, ColumnType.Fluorescence,
                            ColumnType.Fluorescence2, ColumnType.OpticalPower, ColumnType.FPS, ColumnType.Photodiode
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.OipHptTime,
                    Name = "CPT",
                    IndexColumn = ColumnType.Time,
                    ChartColumns = new[] { ColumnType.Hpt, ColumnType.Flow, ColumnType.Line },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Time, ColumnType.Hpt, ColumnType.Flow, ColumnType.Line,
                            ColumnType.HptConv, ColumnType.LineConv,
                            ColumnType.Depth, ColumnType.DepthConv
                        },
                        new[]
                        {
                            ColumnType.Time, ColumnType.Hpt, ColumnType.Flow, ColumnType.Line,
                            ColumnType.HptConv, ColumnType.LineConv,
                            ColumnType.Depth, ColumnType.DepthConv, ColumnType.HptDepth
                        },
                        new[]
                        {
                            ColumnType.Time, ColumnType.Hpt, ColumnType.Flow, ColumnType.Line,
                            ColumnType.HptConv, ColumnType.LineConv,
                            ColumnType.Depth, ColumnType.DepthConv, ColumnType.HptDepth, ColumnType.Fluorescence,
                            ColumnType.OpticalPower,
                            ColumnType.FPS
                        },
                        new[]
                        {
                            ColumnType.Time, ColumnType.Hpt, ColumnType.Flow, ColumnType.Line,
                            ColumnType.HptConv, ColumnType.LineConv,
                            ColumnType.Depth, ColumnType.DepthConv, ColumnType.HptDepth, ColumnType.Fluorescence,
                            ColumnType.Fluorescence2, ColumnType.OpticalPower, ColumnType.FPS
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.Hpt,
                    Name = "CPT",
                    ChartCount = 3,
                    ChartColumns = new[]
                    {
                        ColumnType.EC, ColumnType.HptMax, ColumnType.FlowMax,
                        ColumnType.LineMax, ColumnType.RopHpt, ColumnType.HptMin,
                        ColumnType.FlowMin, ColumnType.LineMin
                    },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.RopHpt,
                            ColumnType.HptMin, ColumnType.HptMax,
                            ColumnType.FlowMin, ColumnType.FlowMax, ColumnType.LineMin, ColumnType.LineMax,
                            ColumnType.DepthConv, ColumnType.HptMinConv,
                            ColumnType.HptMaxConv, ColumnType.LineMinConv, ColumnType.LineMaxConv
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.RopHpt, ColumnType.HptMin,
                            ColumnType.HptAvg, ColumnType.HptMax, ColumnType.FlowMin,
                            ColumnType.FlowAvg, ColumnType.FlowMax, ColumnType.LineMin, ColumnType.LineAvg,
                            ColumnType.LineMax, ColumnType.DepthConv, ColumnType.HptMinConv,
                            ColumnType.HptAvgConv, ColumnType.HptMaxConv, ColumnType.LineMinConv,
                            ColumnType.LineAvgConv, ColumnType.LineMaxConv
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.Mip,
                    Name = "CPT",
                    ChartCount = 3,
                    ChartColumns = new[]
                    {
                        ColumnType.EC, ColumnType.Det1Max, ColumnType.Det2Max, ColumnType.Det3Max,
                        ColumnType.TempMax,
                        ColumnType.LineMip, ColumnType.Det4Max, ColumnType.Rop,
                        ColumnType.Det1Min, ColumnType.Det2Min, ColumnType.Det3Min, ColumnType.TempMin,
                        ColumnType.Det4Min
                    },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.TempMin, ColumnType.TempMax,
                            ColumnType.LineMip, ColumnType.DepthConv, ColumnType.RopConv,
                            ColumnType.LineMipConv, ColumnType.Det1Min, ColumnType.Det1Max,
                            ColumnType.Det2Min, ColumnType.Det2Max, ColumnType.Det3Min, ColumnType.Det3Max,
                            ColumnType.Det4Min, ColumnType.Det4Max
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.TempMin,
                            ColumnType.TempMax, ColumnType.LineMip, ColumnType.MipFlow,
                            ColumnType.DepthConv, ColumnType.RopConv, ColumnType.LineMipConv,
                            ColumnType.Det1Min, ColumnType.Det1Max, ColumnType.Det2Min, ColumnType.Det2Max,
                            ColumnType.Det3Min, ColumnType.Det3Max, ColumnType.Det4Min, ColumnType.Det4Max
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.MipResponse,
                    Name = "MIP LOG",
                    IndexColumn = ColumnType.Time,
                    ChartCount = 4,
                    ChartColumns = new[]
                    {
                        ColumnType.Det1, ColumnType.Det2,
                        ColumnType.Det3, ColumnType.Det4, ColumnType.Temp
                    },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Time, ColumnType.Det1, ColumnType.Det2, ColumnType.Det3,
                            ColumnType.Det4, ColumnType.Temp
                        },
                        new[]
                        {
                            ColumnType.Time, ColumnType.Det1, ColumnType.Det2, ColumnType.Det3,
                            ColumnType.Det4, ColumnType.Temp,
                            ColumnType.LineMip, ColumnType.LineMipConv
                        },
                        new[]
                        {
                            ColumnType.Time, ColumnType.Det1, ColumnType.Det2, ColumnType.Det3,
                            ColumnType.Det4, ColumnType.Temp,
                            ColumnType.EC, ColumnType.LineMip, ColumnType.LineMipConv
                        },
                        new[]
                        {
                            ColumnType.Time, ColumnType.Det1, ColumnType.Det2, ColumnType.Det3,
                            ColumnType.Det4, ColumnType.Temp,
                            ColumnType.EC, ColumnType.LineMip, ColumnType.MipFlow, ColumnType.LineMipConv
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.MipTimeLog,
                    Name = "MIP",
                    IndexColumn = ColumnType.Time,
                    ChartCount = 4,
                    ChartColumns = new[]
                    {
                        ColumnType.Depth, ColumnType.Det1, ColumnType.Det2,
                        ColumnType.Det3, ColumnType.Det4, ColumnType.Temp
                    },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Time, ColumnType.Depth, ColumnType.Det1, ColumnType.Det2,
                            ColumnType.Det3,
                            ColumnType.Det4, ColumnType.Temp, ColumnType.EC, ColumnType.LineMip,
                            ColumnType.MipFlow, ColumnType.LineMipConv, ColumnType.BotFlow
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.HptDissipation,
                    Name = "CPT",
                    IndexColumn = ColumnType.Time,
                    ChartColumns = new[] { ColumnType.Hpt, ColumnType.Flow, ColumnType.Line },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Time, ColumnType.Hpt, ColumnType.Flow, ColumnType.Line,
                            ColumnType.HptConv, ColumnType.LineConv,
                            ColumnType.Depth, ColumnType.DepthConv
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.Cpt,
                    Name = "CPT",
                    UnitSystem = UnitSystem.Metric,
                    ChartColumns = new[]
                    {
                        ColumnType.TipPress, ColumnType.PorePress, ColumnType.Friction, ColumnType.Tilt
                    },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Depth, ColumnType.RopCpt, ColumnType.TipPress, ColumnType.PorePress,
                            ColumnType.Friction, ColumnType.Tilt
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.CptGregg,
                    Name = "CPT",
                    UnitSystem = UnitSystem.English,
                    ChartColumns = new[] { ColumnType.TipPress, ColumnType.Friction, ColumnType.PorePress },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[] { ColumnType.Depth, ColumnType.TipPress, ColumnType.Friction, ColumnType.PorePress }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.HptPermeameter,
                    Name = "HPT PERM LOG",
                    ChartCount = 4,
                    ChartColumns = new[]
                    {
                        ColumnType.PermLineMax, ColumnType.TopTransMax, ColumnType.BotTransMax, ColumnType.TopFlowMax, ColumnType.DiffPressMax,
                        ColumnType.BotFlowMax
                    },
                    SecondaryChartColumns = new[] { ColumnType.None, ColumnType.None, ColumnType.None, ColumnType.BotFlowMax },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.RopHpt,
                            ColumnType.TopTransMin, ColumnType.TopTransAvg, ColumnType.TopTransMax,
                            ColumnType.TopFlowMin, ColumnType.TopFlowAvg, ColumnType.TopFlowMax,
                            ColumnType.TopLineMin, ColumnType.TopLineAvg, ColumnType.TopLineMax,
                            ColumnType.BotTransMin, ColumnType.BotTransAvg, ColumnType.BotTransMax,
                            ColumnType.BotFlowMin, ColumnType.BotFlowAvg, ColumnType.BotFlowMax,
                            ColumnType.BotLineMin, ColumnType.BotLineAvg, ColumnType.BotLineMax,
                            ColumnType.DiffPressMin, ColumnType.DiffPressAvg, ColumnType.DiffPressMax,
                            ColumnType.PermFlowMin, ColumnType.PermFlowAvg, ColumnType.PermFlowMax,
                            ColumnType.PermLineMin, ColumnType.PermLineAvg, ColumnType.PermLineMax
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.HptPermeameterTime,
                    Name = "HPT PERM LOG",
                    IndexColumn = ColumnType.Time,
                    ChartColumns = new[]
                    {
                        ColumnType.K, ColumnType.DiffPress, ColumnType.TopTrans, ColumnType.PermFlow
                    },
                    SecondaryChartColumns = new[] { ColumnType.None, ColumnType.None, ColumnType.BotTrans },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Time, ColumnType.TopTrans, ColumnType.TopFlow, ColumnType.TopLine,
                            ColumnType.BotTrans, ColumnType.BotFlow, ColumnType.BotLine, ColumnType.DiffPress,
                            ColumnType.PermFlow, ColumnType.PermLine, ColumnType.K,
                            ColumnType.DiffPressBaseline, ColumnType.TopTransBaseline, ColumnType.BotTransBaseline,
                            ColumnType.PermFlowBaseline, ColumnType.EC, ColumnType.Depth
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.ECTime,
                    Name = "CPT",
                    IndexColumn = ColumnType.Time,
                    ChartColumns = new[] { ColumnType.EC, ColumnType.Rop },
                    ColumnSets = new IEnumerable<ColumnType>[] { new[] { ColumnType.Time, ColumnType.EC, ColumnType.Rop } }
                },
                new LogTypeRecord
                {
                    LogType = LogType.MipHpt,
                    Name = "CPT",
                    ChartCount = 4,
                    ChartColumns = new[]
                    {
                        ColumnType.EC, ColumnType.Det1Max, ColumnType.Det2Max, ColumnType.HptMax,
                        ColumnType.Det3Max, ColumnType.TempMax, ColumnType.LineMip,
                        ColumnType.Det4Max, ColumnType.Rop, ColumnType.Det1Min, ColumnType.Det2Min,
                        ColumnType.Det3Min, ColumnType.TempMin, ColumnType.Det4Min, ColumnType.HptMin,
                        ColumnType.FlowMin, ColumnType.LineMin
                    },
                    SecondaryChartColumns = new[] { ColumnType.None, ColumnType.None, ColumnType.None, ColumnType.FlowMax },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.TempMin, ColumnType.TempMax,
                            ColumnType.LineMip, ColumnType.DepthConv, ColumnType.RopConv,
                            ColumnType.LineMipConv, ColumnType.Det1Min, ColumnType.Det1Max,
                            ColumnType.Det2Min, ColumnType.Det2Max, ColumnType.Det3Min, ColumnType.Det3Max,
                            ColumnType.Det4Min, ColumnType.Det4Max, ColumnType.HptMin,
                            ColumnType.HptAvg, ColumnType.HptMax, ColumnType.FlowMin,
                            ColumnType.FlowAvg, ColumnType.FlowMax, ColumnType.LineMin, ColumnType.LineAvg,
                            ColumnType.LineMax, ColumnType.HptMinConv, ColumnType.HptAvgConv,
                            ColumnType.HptMaxConv, ColumnType.LineMinConv, ColumnType.LineAvgConv,
                            ColumnType.LineMaxConv
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.TempMin,
                            ColumnType.TempMax, ColumnType.LineMip, ColumnType.MipFlow,
                            ColumnType.DepthConv, ColumnType.RopConv, ColumnType.LineMipConv,
                            ColumnType.Det1Min, ColumnType.Det1Max, ColumnType.Det2Min, ColumnType.Det2Max,
                            ColumnType.Det3Min, ColumnType.Det3Max, ColumnType.Det4Min, ColumnType.Det4Max,
                            ColumnType.HptMin, ColumnType.HptAvg, ColumnType.HptMax,
                            ColumnType.FlowMin, ColumnType.FlowAvg, ColumnType.FlowMax,
                            ColumnType.LineMin, ColumnType.LineAvg,
                            ColumnType.LineMax, ColumnType.HptMinConv, ColumnType.HptAvgConv,
                            ColumnType.HptMaxConv, ColumnType.LineMinConv, ColumnType.LineAvgConv,
                            ColumnType.LineMaxConv
                        },
                        new[]
                        {
                            ColumnType.Depth, ColumnType.EC, ColumnType.Rop, ColumnType.TempMin,
                            ColumnType.TempMax, ColumnType.LineMip, ColumnType.MipFlow,
                            ColumnType.DepthConv, ColumnType.RopConv, ColumnType.LineMipConv,
                            ColumnType.Det1Min, ColumnType.Det1Max, ColumnType.Det2Min, ColumnType.Det2Max,
                            ColumnType.Det3Min, ColumnType.Det3Max, ColumnType.Det4Min, ColumnType.Det4Max,
                            ColumnType.HptMin, ColumnType.HptAvg, ColumnType.HptMax,
                            ColumnType.FlowMin, ColumnType.FlowAvg, ColumnType.FlowMax,
                            ColumnType.LineMin, ColumnType.LineAvg,
                            ColumnType.LineMax, ColumnType.HptMinConv, ColumnType.HptAvgConv,
                            ColumnType.HptMaxConv, ColumnType.LineMinConv, ColumnType.LineAvgConv,
                            ColumnType.LineMaxConv, ColumnType.HptDepth
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.MipHptTime,
                    Name = "CPT",
                    ChartCount = 4,
                    IndexColumn = ColumnType.Time,
                    ChartColumns = new[]
                    {
                        ColumnType.EC, ColumnType.Det1, ColumnType.Det2, ColumnType.Hpt, ColumnType.Det3,
                        ColumnType.Det4, ColumnType.Temp, ColumnType.LineMip, ColumnType.Line, ColumnType.Depth
                    },
                    SecondaryChartColumns = new[] { ColumnType.None, ColumnType.None, ColumnType.None, ColumnType.Flow },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[]
                        {
                            ColumnType.Time, ColumnType.Det1, ColumnType.Det2, ColumnType.Det3,
                            ColumnType.Det4, ColumnType.Temp,
                            ColumnType.EC, ColumnType.LineMip, ColumnType.LineMipConv, ColumnType.Hpt,
                            ColumnType.Flow, ColumnType.Line,
                            ColumnType.HptConv, ColumnType.LineConv, ColumnType.Depth, ColumnType.DepthConv
                        },
                        new[]
                        {
                            ColumnType.Time, ColumnType.Det1, ColumnType.Det2, ColumnType.Det3,
                            ColumnType.Det4, ColumnType.Temp,
                            ColumnType.EC, ColumnType.LineMip, ColumnType.MipFlow,
                            ColumnType.LineMipConv, ColumnType.Hpt, ColumnType.Flow, ColumnType.Line,
                            ColumnType.HptConv, ColumnType.LineConv, ColumnType.Depth, ColumnType.DepthConv
                        },
                        new[]
                        {
                            ColumnType.Time, ColumnType.Det1, ColumnType.Det2, ColumnType.Det3,
                            ColumnType.Det4, ColumnType.Temp,
                            ColumnType.EC, ColumnType.LineMip, ColumnType.MipFlow,
                            ColumnType.LineMipConv, ColumnType.Hpt, ColumnType.Flow, ColumnType.Line,
                            ColumnType.HptConv, ColumnType.LineConv, ColumnType.Depth, ColumnType.DepthConv,
                            ColumnType.HptDepth
                        }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.FFD,
                    Name = "CPT",
                    ChartCount = 3,
                    ChartColumns = new[] { ColumnType.LFFD, ColumnType.HFFD, ColumnType.RFFD, ColumnType.Depth, ColumnType.DepthConv, ColumnType.Rop, ColumnType.RopConv, ColumnType.LFFDMin, ColumnType.LFFDMax, ColumnType.HFFDMin, ColumnType.HFFDMax, ColumnType.RFFDMin, ColumnType.RFFDMax },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[] { ColumnType.LFFD, ColumnType.HFFD, ColumnType.RFFD, ColumnType.Depth, ColumnType.DepthConv, ColumnType.Rop, ColumnType.RopConv, ColumnType.LFFDMin, ColumnType.LFFDMax, ColumnType.HFFDMin, ColumnType.HFFDMax, ColumnType.RFFDMin, ColumnType.RFFDMax }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.FFDHpt,
                    Name = "CPT",
                    ChartCount = 3,
                    ChartColumns = new[] { ColumnType.LFFD, ColumnType.HFFD, ColumnType.RFFD, ColumnType.Depth, ColumnType.DepthConv, ColumnType.HptDepth, ColumnType.Rop, ColumnType.RopConv, ColumnType.EC, ColumnType.HptMax, ColumnType.FlowMax, ColumnType.LineMax, ColumnType.RopHpt, ColumnType.HptMin, ColumnType.FlowMin, ColumnType.LineMin },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[] { ColumnType.LFFD, ColumnType.HFFD, ColumnType.RFFD, ColumnType.Depth, ColumnType.DepthConv, ColumnType.HptDepth, ColumnType.Rop, ColumnType.RopConv, ColumnType.EC, ColumnType.HptMax, ColumnType.FlowMax, ColumnType.LineMax, ColumnType.RopHpt, ColumnType.HptMin, ColumnType.FlowMin, ColumnType.LineMin }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.FFDTime,
                    Name = "CPT",
                    IndexColumn = ColumnType.Time,
                    ChartColumns = new[] { ColumnType.LFFD, ColumnType.HFFD, ColumnType.RFFD },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[] { ColumnType.Time, ColumnType.LFFD, ColumnType.HFFD, ColumnType.RFFD }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.FFDHptTime,
                    Name = "CPT",
                    IndexColumn = ColumnType.Time,
                    ChartColumns = new[] { ColumnType.Hpt, ColumnType.Flow, ColumnType.Line },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[] { ColumnType.Time, ColumnType.Hpt, ColumnType.Flow, ColumnType.Line, ColumnType.HptConv, ColumnType.LineConv, ColumnType.Depth, ColumnType.DepthConv, ColumnType.HptDepth }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.Pelraro,
                    Name = "CPT",
                    ChartCount = 3,
                    UnitSystem = UnitSystem.Metric,
                    ChartColumns = new[] { ColumnType.EC, ColumnType.Force, ColumnType.Red },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[] { ColumnType.Depth, ColumnType.EC, ColumnType.Force, ColumnType.Red, ColumnType.IR, ColumnType.Temp, ColumnType.MoistSense, ColumnType.TempMoist, ColumnType.Speed, ColumnType.RawMoist },
                        new[] { ColumnType.Depth, ColumnType.EC, ColumnType.Force, ColumnType.Red, ColumnType.IR, ColumnType.Temp, ColumnType.MoistSense, ColumnType.TempMoist, ColumnType.Speed, ColumnType.RawMoist, ColumnType.OM, ColumnType.CEC, ColumnType.MoistPer, ColumnType.Nitrate, ColumnType.SandPer, ColumnType.SiltPer, ColumnType.ClayPer }
                    }
                },
                new LogTypeRecord
                {
                    LogType = LogType.ShearWave,
                    Name = "Cone",
                    ChartCount = 1,
                    UnitSystem = UnitSystem.English,
                    ChartColumns = new[] { ColumnType.ShearWaveAvg, ColumnType.ShearWaveMin },
                    SecondaryChartColumns = new[] { ColumnType.None, ColumnType.ShearWaveMax },
                    ColumnSets = new IEnumerable<ColumnType>[]
                    {
                        new[] { ColumnType.Depth, ColumnType.ShearWaveAvg, ColumnType.ShearWaveMax, ColumnType.ShearWaveMin, ColumnType.ShearWave }
                    }
                }
            };

            // Select is lazy, so ToDictionary drives the conversion of each record in table order.
            // ToDictionary throws ArgumentException if two records share a LogType, so a new
            // record needs a LogType not already used. The key comes from the converted
            // LogTypeInfo, which copies it from the record.
            SetLogTypesInfo(
                records
                    .Select<LogTypeRecord, IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP>(
                        rec => new LogTypeInfo(rec, columnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()))
                    .ToDictionary(lgti => lgti.LogType));
        }

        /// <summary>
        /// Mutable description used only as object-initializer input for LogTypeInfo, which reads
        /// every field once and copies the lists.
        /// </summary>
        private class LogTypeRecord
        {
            /// <summary>
            /// Starts as LogType.Invalid; every record in the table overwrites it.
            /// </summary>
            public LogType LogType = LogType.Invalid;
            /// <summary>
            /// Display label; many log types share the same label ("CPT"), so it cannot serve as a
            /// key.
            /// </summary>
            public string Name;
            /// <summary>
            /// Only time-indexed records set this (to ColumnType.Time); the rest keep
            /// default(ColumnType).
            /// </summary>
            public ColumnType IndexColumn;
            /// <summary>
            /// Set only by the Cpt, CptGregg, Pelraro and ShearWave records; the rest keep
            /// default(UnitSystem).
            /// </summary>
            public UnitSystem UnitSystem;
            /// <summary>
            /// Required: both the ChartCount fallback and the LogTypeInfo constructor enumerate it
            /// and throw ArgumentNullException when it is null. It may list a column twice, as the
            /// Oip record does with Fluorescence.
            /// </summary>
            public IEnumerable<ColumnType> ChartColumns;
            /// <summary>
            /// Positional list in which ColumnType.None fills the slots without a secondary column.
            /// For example, OipHpt gives { None, FlowMax }, so FlowMax sits at position 1. It may
            /// be shorter than ChartColumns.
            /// </summary>
            public IEnumerable<ColumnType> SecondaryChartColumns;
            /// <summary>
            /// Optional; a null value becomes an empty list in LogTypeInfo. Oip and OipHpt give
            /// three and four entries, one per chart count.
            /// </summary>
            public IEnumerable<ColumnDisplayType> ChartDisplayTypes;
            /// <summary>
            /// -1 marks "not set", so that 0 remains a valid explicit count.
            /// </summary>
            private int chartCount = -1;
            /// <summary>
            /// An explicit value of 0 or more wins; otherwise the count of ChartColumns is used.
            /// For example, Oip stores 3 despite listing 4 chart columns, while EC falls back to 2.
            /// Setting any negative value brings the fallback back.
            /// </summary>
            public int ChartCount
            {
                get
                {
                    // Because the check is >= 0, an explicit zero is returned as given rather than
                    // falling back.
                    if(this.chartCount >= 0)
                    {
                        return this.chartCount;
                    }
                    // Count() throws ArgumentNullException when ChartColumns is null; every record
                    // in the table sets it.
                    return this.ChartColumns.Count();
                }
                set
                {
                    // Stored without validation; the getter resolves negative values at read time.
                    this.chartCount = value;
                }
            }
            /// <summary>
            /// Ordered column layouts for this log type; a layout's position becomes its
            /// ColumnSetInfo index. The list must hold at least one set for the last-set accessor
            /// to work.
            /// </summary>
            public IEnumerable<IEnumerable<ColumnType>> ColumnSets;
        }
        /// <summary>
        /// Immutable snapshot of one LogTypeRecord. Its list fields are read-only wrappers over
        /// copies, and column types are resolved into ColumnSetInfo objects.
        /// </summary>
        private class LogTypeInfo : IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP
        {
            private readonly LogType logType;
            private readonly string name;
            private readonly ColumnType indexColumn;
            private readonly UnitSystem unitSystem;
            /// <summary>
            /// Read-only wrapper over a copy of the record's sequence, so later changes to the
            /// record's array do not show through.
            /// </summary>
            private readonly IList<ColumnType> chartColumns;
            /// <summary>
            /// Never null: the constructor substitutes an empty list when the record gave none.
            /// </summary>
            private readonly IList<ColumnType> secondaryChartColumns;
            /// <summary>
            /// Never null, for the same reason as the secondary chart columns.
            /// </summary>
            private readonly IList<ColumnDisplayType> chartDisplayTypes;
            /// <summary>
            /// Fixed at construction from the record's ChartCount, so the fallback to the
            /// chart-column count is resolved once here.
            /// </summary>
            private readonly int chartCount;
            /// <summary>
            /// One ColumnSetInfo per record column set, in record order; the entry at position i
            /// has index i.
            /// </summary>
            private readonly IList<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI> columnSets;
            /// <summary>
            /// Assignment order matters: logType is set before the column sets are built, because
            /// each ColumnSetInfo reads LogType from this partly built object. A column type
            /// missing from columnsInfo makes this constructor throw KeyNotFoundException.
            /// </summary>
            internal LogTypeInfo(LogTypeRecord record, IDictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> columnsInfo)
            {
                this.logType = record.LogType;
                this.name = record.Name;
                this.indexColumn = record.IndexColumn;
                this.unitSystem = record.UnitSystem;
                // ToList copies the record's array before wrapping it. Callers that try to modify
                // the result get NotSupportedException.
                this.chartColumns = record.ChartColumns.ToList().AsReadOnly();
                // A null sequence from the record becomes an empty read-only list, so callers can
                // enumerate it without a null check.
                this.secondaryChartColumns = (record.SecondaryChartColumns == null
                    ? new List<ColumnType>()
                    : record.SecondaryChartColumns.ToList()).AsReadOnly();
                // The same null-to-empty rule as the secondary chart columns.
                this.chartDisplayTypes =
                (record.ChartDisplayTypes == null ? new List<ColumnDisplayType>() : record.ChartDisplayTypes.ToList()).AsReadOnly();
                // Reads the record's property once, so the fallback count is taken from
                // ChartColumns at this point.
                this.chartCount = record.ChartCount;
                // The indexed Select overload supplies each set's position as ind. The inner
                // dc.Select is lazy, but ColumnSetInfo materializes it at once, so any dictionary
                // lookup failure surfaces while this constructor runs. Passing this gives each set
                // a back-reference to its owner.
                this.columnSets = record.ColumnSets
                    .Select(
                        (dc, ind) =>
                            (GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI)new ColumnSetInfo(
                                this, dc.Select(ct => columnsInfo[ct]), ind))
                    .ToList()
                    .AsReadOnly();
            }

            /// <summary>
            /// Key under which the outer dictionary stores this object.
            /// </summary>
            public LogType LogType
            {
                get { return logType; }
            }

            /// <summary>
            /// Display label copied from the record; not unique across log types.
            /// </summary>
            public string Name
            {
                get { return name; }
            }

            /// <summary>
            /// Returns ColumnType.Time for time-indexed records and default(ColumnType) for the
            /// others.
            /// </summary>
            public ColumnType NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC()
            {
                return indexColumn;
            }

            /// <summary>
            /// Returns the record's unit system, or default(UnitSystem) when the record set none.
            /// </summary>
            public UnitSystem ILFJJIHEPPGMOEPINGHFNECPDMAGDCCIKILN()
            {
                return unitSystem;
            }

            /// <summary>
            /// Read-only list, in record order; it may contain the same column twice (Oip lists
            /// Fluorescence twice).
            /// </summary>
            public IList<ColumnType> MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ()
            {
                return chartColumns;
            }

            /// <summary>
            /// Empty when the record gave none; otherwise positional, with ColumnType.None in
            /// unused slots.
            /// </summary>
            public IList<ColumnType> GJBHHAOINJFAGJDJOGAGDENGDHDDKEFMFGKF()
            {
                return secondaryChartColumns;
            }

            /// <summary>
            /// Empty when the record gave none; Oip holds three entries and OipHpt holds four.
            /// </summary>
            public IList<ColumnDisplayType> KMPENIOEHHJIENEGHOMFCKODILMJBBJHKJLH()
            {
                return chartDisplayTypes;
            }

            /// <summary>
            /// Chart count fixed at construction: the explicit value, or the number of chart
            /// columns.
            /// </summary>
            public int DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI()
            {
                return chartCount;
            }

            /// <summary>
            /// Read-only list of all column sets; the set at position i reports index i.
            /// </summary>
            public IList<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI> NKLBANAHHCHEDACCBNMBKLBJMNPAKOOELJAL()
            {
                return columnSets;
            }

            /// <summary>
            /// Returns the final column set in record order. For EC this is index 2, with five
            /// columns.
            /// </summary>
            public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP()
            {
                // Throws ArgumentOutOfRangeException when there are no column sets, since Count -
                // 1 would be -1.
                return this.columnSets[this.columnSets.Count - 1];
            }
        }
        /// <summary>
        /// Plain holder of a log type, a set position and a column list, with LogType starting as
        /// Invalid until assigned.
        /// </summary>
        private class ColumnSetRecord
        {
            public LogType LogType = LogType.Invalid;
            public int Index;
            public IEnumerable<ColumnType> Columns;
        }
        /// <summary>
        /// One resolved column layout of a log type. It keeps the resolved column-info objects,
        /// their column types, a column-to-position map and the distinct root columns. Equality
        /// depends only on the log type and the ordered column list.
        /// </summary>
        private class ColumnSetInfo : GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI
        {
            private readonly LogType logType;
            private readonly int index;
            /// <summary>
            /// Maps each column type to its position among the non-None columns; built once in the
            /// constructor.
            /// </summary>
            private readonly IDictionary<ColumnType, int> columnIndexes;
            private readonly IList<ColumnType> columns;
            /// <summary>
            /// Distinct RootColumn values of this set's column-info objects; it can be shorter than
            /// columns when several columns share a root.
            /// </summary>
            private readonly IList<ColumnType> rootColumns;
            /// <summary>
            /// Owning LogTypeInfo; it supplies this set's LogType.
            /// </summary>
            private readonly IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP general;
            /// <summary>
            /// Resolved column-info objects, in the order the record listed their column types.
            /// </summary>
            private readonly IList<FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> columnsInfo;

            /// <summary>
            /// Expects general to already report its final LogType, and dataColsInfo to be in
            /// column order. dataColsInfo is enumerated only once, here.
            /// </summary>
            internal ColumnSetInfo(
                IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP general, IEnumerable<FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> dataColsInfo, int index)
            {
                // Copied from the owner at construction; the owner's later state does not change
                // it.
                this.logType = general.LogType;
                this.general = general;
                this.index = index;
                // Materializes the possibly lazy sequence, so any lookup failure inside it is
                // raised at this line.
                this.columnsInfo = dataColsInfo.ToList().AsReadOnly();
                // The column types are read back from the info objects, in the same order, rather
                // than taken from the record directly.
                this.columns = this.columnsInfo.Select(ci => ci.ColumnType).ToList().AsReadOnly();
                // None entries are filtered out before numbering, so positions count only real
                // columns: a None would shift every later column's position down by one.
                // ToDictionary throws ArgumentException if a column type appears twice in the set.
                // Example: EC set 0 (Depth, EC, Rop) gives Depth→0, EC→1 and Rop→2. The dictionary
                // is then passed through the generic helper, and its result is stored.
                this.columnIndexes =
                    ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.LCCPFCMCIMIMEHAHENAKFNOMLPDNHMDGGLFP<ColumnType, int>(
                        this.columns.Where(ct => ct != ColumnType.None).Select((ct, ind) => new { Col = ct, Ind = ind }).ToDictionary(rec => rec.Col, rec => rec.Ind));
                // Distinct drops repeated roots, so each root column appears once no matter how
                // many columns derive from it.
                this.rootColumns = this.columnsInfo.Select(ci => ci.RootColumn).Distinct().ToList().AsReadOnly();
            }

            /// <summary>
            /// Log type copied from the owner; it is one of the two things Equals compares.
            /// </summary>
            public LogType LogType
            {
                get { return logType; }
            }

            /// <summary>
            /// Back-reference to the owning log-type info, from which callers can reach the chart
            /// settings and sibling sets.
            /// </summary>
            public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP General
            {
                get { return general; }
            }

            /// <summary>
            /// Position of this set within its owner's column-set list, starting at 0; Equals and
            /// GetHashCode ignore it.
            /// </summary>
            public int LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM()
            {
                return index;
            }

            /// <summary>
            /// Returns the stored column-to-position map; a None column has no key in it.
            /// </summary>
            public IDictionary<ColumnType, int> AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()
            {
                return columnIndexes;
            }

            /// <summary>
            /// Ordered column types of the set. Equals compares this list element by element.
            /// </summary>
            public IList<ColumnType> NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP()
            {
                return columns;
            }

            /// <summary>
            /// Distinct root columns computed in the constructor.
            /// </summary>
            public IList<ColumnType> CCIKNEMGCNHDPDCGDCELAMFHAMFKINKBFFPD()
            {
                return rootColumns;
            }

            /// <summary>
            /// A null left operand is equal only to a null right operand. Otherwise the comparison
            /// goes to Equals, which returns false for a null or non-matching right operand.
            /// </summary>
            public static bool operator ==(
                ColumnSetInfo a, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI b)
            {
                // The casts to object force reference null checks, so this overload does not call
                // itself.
                return (object)a == null ? (object)b == null : a.Equals(b);
            }

            /// <summary>
            /// Swaps the operands so that the ColumnSetInfo-first overload does the work.
            /// </summary>
            public static bool operator ==(
                GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI a, ColumnSetInfo b)
            {
                // The first operand is now a ColumnSetInfo, so this call binds to the
                // ColumnSetInfo-first overload.
                return b == a;
            }

            /// <summary>
            /// Swaps the operands so that the ColumnSetInfo-first inequality overload does the
            /// work.
            /// </summary>
            public static bool operator !=(
                GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI a, ColumnSetInfo b)
            {
                // Binds to the ColumnSetInfo-first != overload, which negates ==.
                return b != a;
            }

            /// <summary>
            /// Defined as the negation of ==, so the null handling matches equality.
            /// </summary>
            public static bool operator !=(
                ColumnSetInfo a, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Two sets are equal when they have the same LogType and the same column types in the
            /// same order. Index and owner are not compared, so identical layouts at different
            /// positions are equal. Order matters: (Depth, EC) and (EC, Depth) differ.
            /// </summary>
            public override bool Equals(object other)
            {
                // The as cast yields null for null or for objects that do not implement the
                // column-set interface, and Equals then returns false.
                var r = other as GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI;
                // The cheap Count comparison runs before SequenceEqual, so lists of different
                // lengths are rejected without walking them.
                return (object)r != null && this.LogType == r.LogType &&
                       this.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count == r.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count &&
                       this.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().SequenceEqual(r.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP());
            }

            /// <summary>
            /// Uses only the fields that Equals compares (log type and column count), so equal sets
            /// always hash alike. Sets that differ only in column order collide.
            /// </summary>
            public override int GetHashCode()
            {
                // Worked example with assumed values: a log type whose integer value is 5 and a
                // set of 3 columns give 5 ^ (3 << 16) = 5 ^ 196608 = 196613.
                return ((int)this.logType) ^ (this.columns.Count << 16);
            }
        }
    }
}
