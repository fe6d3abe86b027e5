using Fennoro.Components.Graphing.ImageDisplay;
using Fennoro.Log.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using FennoroAppSettingsBase = System.Configuration.ApplicationSettingsBase;
using ValueTypeRegistry = DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE;
using FennoroValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
using ILogTypeGeneral = DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP;
using ValueType_Column = DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;
using SeriesGraphType = Fennoro.Log.Data.ColumnDisplayType;

namespace Fennoro.Log.Graph
{
    /// <summary>
    /// Setting storage
    /// </summary>
    public class SingleLogStackedGraphSettings : FennoroAppSettingsBase, ISingleLogStackedGraphSettings
    {
        /// <summary>
        /// Value type registry
        /// </summary>
        private readonly ValueTypeRegistry valueTypeRegistry;

        private bool upgrading;

        public SingleLogStackedGraphSettings(ValueTypeRegistry lvtr)
        {
            if (lvtr == null)
                throw new ArgumentNullException();
            valueTypeRegistry = lvtr;
        }

        /// <summary>
        /// Gets or sets the single log default graphs.
        /// </summary>
        /// <value>
        /// The single log default graphs.
        /// </value>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue(null)]
        public Dictionary<LogType, List<DefaultGraphInfo>> SingleLogDefaultGraphs
        {
            get
            {
                return (this[nameof(SingleLogDefaultGraphs)] as Dictionary<LogType, List<DefaultGraphInfo>>);
            }

            set
            {
                this[nameof(SingleLogDefaultGraphs)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the optical log default graphs.
        /// </summary>
        /// <value>
        /// The optical log default graphs.
        /// </value>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue(null)]
        public Dictionary<LogType, List<DefaultGraphInfo>> OpticalLogDefaultGraphs
        {
            get
            {
                return (this[nameof(OpticalLogDefaultGraphs)] as Dictionary<LogType, List<DefaultGraphInfo>>);
            }

            set
            {
                this[nameof(OpticalLogDefaultGraphs)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the default plot styles.
        /// </summary>
        /// <value>
        /// The default plot styles.
        /// </value>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue(null)]
        public Dictionary<LogType, Dictionary<string, IGraphPlotStyle>> DefaultPlotStyles
        {
            get
            {
                return (this[nameof(DefaultPlotStyles)] as Dictionary<LogType, Dictionary<string, IGraphPlotStyle>>);
            }

            set
            {
                this[nameof(DefaultPlotStyles)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the default optical plot styles.
        /// </summary>
        /// <value>
        /// The default optical plot styles.
        /// </value>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue(null)]
        public Dictionary<LogType, Dictionary<string, IGraphPlotStyle>> DefaultOpticalPlotStyles
        {
            get
            {
                return (this[nameof(DefaultOpticalPlotStyles)] as Dictionary<LogType, Dictionary<string, IGraphPlotStyle>>);
            }

            set
            {
                this[nameof(DefaultOpticalPlotStyles)] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the settings should be upgraded.
        /// </summary>
        /// <value>
        /// <c>true</c> if the settings should be upgraded; otherwise, <c>false</c>.
        /// </value>
        [UserScopedSetting]
        [DefaultSettingValue("true")]
        public bool UpgradeSettings
        {
            get
            {
                return (bool)this[nameof(UpgradeSettings)];
            }
            set
            {
                this[nameof(UpgradeSettings)] = value;
            }
        }

        /// <summary>
        /// Runs on first load after an application update. UpgradeSettings defaults to true in a
        /// fresh settings file, so Upgrade copies values from the previous version's user settings
        /// once, then the flag is cleared and saved so this does not repeat.
        /// </summary>
        protected override void OnSettingsLoaded(object sender, SettingsLoadedEventArgs e)
        {
            // Under Mono, Upgrade empties the loaded values, so clearing the flag loads them again
            // and re-enters here: the flag keeps that nested load from upgrading once more.
            if (!upgrading && UpgradeSettings)
            {
                upgrading = true;
                //Call Upgrade to refresh the settings values.
                Upgrade();
                // The flag must be cleared before Save, or the next load would upgrade again and
                // overwrite current values with old ones.
                UpgradeSettings = false;
                //Save the upgraded settings.
                Save();
                upgrading = false;
            }
            base.OnSettingsLoaded(sender, e);
        }

        /// <summary>
        /// Sets the default graphs for the indicated log type.
        /// </summary>
        /// <param name="logType">Log type.</param>
        /// <param name="graphs">Graphs.</param>
        /// <param name="view">The graph view type.</param>
        public void SetDefaultGraphs(LogType logType, IEnumerable<DefaultGraphInfo> graphs, GraphView view = GraphView.SingleLog)
        {
            // The chosen dictionary is edited in place and assigned back below, so the setting is
            // marked changed even when only an inner list changed.
            var singleLogGraphSettings = view == GraphView.SingleLog
                ? SingleLogDefaultGraphs
                : OpticalLogDefaultGraphs;
            if (singleLogGraphSettings == null)
            {
                // With nothing stored and nothing to store, this returns without saving.
                if (graphs == null)
                    return;
                singleLogGraphSettings = new Dictionary<LogType, List<DefaultGraphInfo>>();
                // The input is copied into a new list so later changes to the caller's sequence do
                // not alter the stored layout.
                singleLogGraphSettings[logType] = new List<DefaultGraphInfo>(graphs);
            }
            else
            {
                // Passing null graphs clears the defaults for this log type.
                if (graphs == null)
                    singleLogGraphSettings.Remove(logType);
                else
                    singleLogGraphSettings[logType] = new List<DefaultGraphInfo>(graphs);
            }
            switch (view)
            {
                case GraphView.SingleLog:
                    // An empty dictionary is stored as null so that "no defaults" has a single
                    // representation.
                    SingleLogDefaultGraphs = singleLogGraphSettings.Count == 0
                        ? null
                        : singleLogGraphSettings;
                    break;
                case GraphView.Optical:
                    OpticalLogDefaultGraphs = singleLogGraphSettings.Count == 0
                        ? null
                        : singleLogGraphSettings;
                    break;
            }
            Save();
        }

        /// <summary>
        /// Gets the default graphs for the indicated log type
        /// </summary>
        /// <param name="logTypeGeneral">Log type</param>
        /// <param name="view">The graph view type.</param>
        /// <returns>Default graphs</returns>
        public IList<DefaultGraphInfo> GetDefaultGraphs(ILogTypeGeneral logTypeGeneral, GraphView view = GraphView.SingleLog)
        {
            Dictionary<LogType, List<DefaultGraphInfo>> singleLogDefaultGraphs = null;
            switch (view)
            {
                case GraphView.SingleLog:
                    singleLogDefaultGraphs = SingleLogDefaultGraphs;
                    break;
                case GraphView.Optical:
                    singleLogDefaultGraphs = OpticalLogDefaultGraphs;
                    break;
            }
            // Column indices are taken once and captured by both predicates below, so the
            // per-graph checks do not recompute them.
            var colInds = logTypeGeneral.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA();
            Func<string, bool> tooFewColumns =
                key => (valueTypeRegistry.GetValueTypeByKey(key) as ValueType_Column)?.ColumnType == logTypeGeneral.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC();
            Func<string, bool> missingColumn =
                key => valueTypeRegistry.GetValueTypeByKey(key)?.RequiredColumns.All(ct => colInds.ContainsKey(ct)) ?? false;
            var sessionEdits = false;
            // Returns null when nothing is stored for this view or log type, so callers must treat
            // null as "no defaults" rather than an empty list.
            if (singleLogDefaultGraphs == null || !singleLogDefaultGraphs.TryGetValue(logTypeGeneral.LogType, out var defaults))
                return null;
            for (var i = 0; i < defaults.Count; i++)
            {
                var defaultGraph = defaults[i];
                valueTypeRegistry.GetValueTypeByKey(defaultGraph.PriSeriesTypeKey);
                // The primary series is dropped or replaced when its value type is a column of
                // this log's own column type, or when the registry lacks its key or the log lacks
                // one of its required columns. missingColumn returns true only when every required
                // column is present, so it is negated here.
                if (tooFewColumns(defaultGraph.PriSeriesTypeKey) || !missingColumn(defaultGraph.PriSeriesTypeKey))
                {
                    // Only Normal graphs are pruned for an unusable primary series; other graph
                    // types fall through to the alternate-series check below.
                    if (defaultGraph.GraphType == SeriesGraphType.Standard)
                    {
                        sessionEdits = true;
                        if (!missingColumn(defaultGraph.AltSeriesTypeKey))
                        {
                            // The decrement keeps i on the next element after removal, so no entry
                            // is skipped. The alternate series cannot be shown either, so the
                            // whole graph goes.
                            defaults.RemoveAt(i--);
                            continue;
                        }
                        else
                        {
                            // The alternate series is promoted to primary with no alternate,
                            // keeping proportion, log scale and graph type. The loop continues so
                            // the new entry is not rechecked this pass.
                            defaults[i] = (new DefaultGraphInfo(defaultGraph.AltSeriesTypeKey, null,
                                defaultGraph.Proportion, defaultGraph.Logarithmic, defaultGraph.GraphType));
                            continue;
                        }
                    }
                }
                // A graph whose primary series is usable keeps its slot, but an alternate series
                // this log cannot show is cleared. The entry is written back in case
                // DefaultGraphInfo is a value type.
                if (defaultGraph.AltSeriesTypeKey != null)
                    if (tooFewColumns(defaultGraph.AltSeriesTypeKey) || !missingColumn(defaultGraph.AltSeriesTypeKey))
                    {
                        sessionEdits = true;
                        defaultGraph.AltSeriesTypeKey = null;
                        defaults[i] = defaultGraph;
                    }
            }
            // Pruning edits the stored list in place. Reassigning the property marks the setting
            // changed, but there is no Save here, so the pruned layout persists only when some
            // later call saves.
            if (sessionEdits)
            {
                // A log type left with no graphs is removed, and a dictionary left empty is stored
                // as null, matching the null default.
                if (defaults.Count == 0)
                    singleLogDefaultGraphs.Remove(logTypeGeneral.LogType);
                switch (view)
                {
                    case GraphView.SingleLog:
                        SingleLogDefaultGraphs = singleLogDefaultGraphs.Count == 0
                            ? null
                            : singleLogDefaultGraphs;
                        break;
                    case GraphView.Optical:
                        OpticalLogDefaultGraphs = singleLogDefaultGraphs.Count == 0
                            ? null
                            : singleLogDefaultGraphs;
                        break;
                }
            }
            // An empty result is returned as null, and a non-empty one is read-only so callers
            // cannot change the stored list through it.
            return defaults.Count == 0
                ? null
                : defaults.AsReadOnly();
        }

        /// <summary>
        /// Sets the default plot styles for the specified log type
        /// </summary>
        /// <param name="logType">The log type</param>
        /// <param name="plotStyles">The plot styles</param>
        /// <param name="view">The graph view type.</param>
        public void SetDefaultPlotStyles(LogType logType, IEnumerable<KeyValuePair<FennoroValueType, IGraphPlotStyle>> plotStyles, GraphView view = GraphView.SingleLog)
        {
            Dictionary<LogType, Dictionary<string, IGraphPlotStyle>> singleLogDefaultPlotStyles = null;
            switch (view)
            {
                case GraphView.SingleLog:
                    singleLogDefaultPlotStyles = DefaultPlotStyles;
                    break;
                case GraphView.Optical:
                    singleLogDefaultPlotStyles = DefaultOpticalPlotStyles;
                    break;
            }
            Dictionary<string, IGraphPlotStyle> styleDictionary = null;
            if (plotStyles != null)
                styleDictionary = plotStyles.ToDictionary(kvp => kvp.Key.ValueTypeKey, kvp => kvp.Value);
            if (singleLogDefaultPlotStyles == null)
            {
                if (styleDictionary == null)
                    return;
                singleLogDefaultPlotStyles =
                    new Dictionary<LogType, Dictionary<string, IGraphPlotStyle>>()
                    {
                        { logType, styleDictionary }
                    };
            }
            else
            {
                // Null plot styles remove this log type's entry; otherwise the whole style set for
                // the log type is replaced.
                if (plotStyles == null)
                    singleLogDefaultPlotStyles.Remove(logType);
                else
                    singleLogDefaultPlotStyles[logType] = styleDictionary;
            }
            switch (view)
            {
                case GraphView.SingleLog:
                    // As with graphs, an empty outer dictionary is stored as null.
                    DefaultPlotStyles = singleLogDefaultPlotStyles.Count == 0
                        ? null
                        : singleLogDefaultPlotStyles;
                    break;
                case GraphView.Optical:
                    DefaultOpticalPlotStyles = singleLogDefaultPlotStyles.Count == 0
                        ? null
                        : singleLogDefaultPlotStyles;
                    break;
            }
            Save();
        }

        /// <summary>
        /// Gets the default plot styles for the specified log type
        /// </summary>
        /// <param name="logType">The log type</param>
        /// <param name="view">The graph view type.</param>
        /// <returns>Default plot styles for the indicated log type</returns>
        public IDictionary<FennoroValueType, IGraphPlotStyle> GetDefaultPlotStyles(LogType logType, GraphView view = GraphView.SingleLog)
        {
            Dictionary<LogType, Dictionary<string, IGraphPlotStyle>> defaultPlotStyles = null;
            switch (view)
            {
                case GraphView.SingleLog:
                    defaultPlotStyles = DefaultPlotStyles;
                    break;
                case GraphView.Optical:
                    defaultPlotStyles = DefaultOpticalPlotStyles;
                    break;
            }
            if (defaultPlotStyles == null)
                return null;
            // Missing view data and a missing log type both give null rather than an empty
            // dictionary.
            if (!defaultPlotStyles.ContainsKey(logType))
                return null;
            try
            {
                // Each stored key is resolved back to a value type through the registry. Any
                // failure, such as a null key from an unknown value type or a duplicate
                // resolution, makes the whole result null instead of a partial map.
                return defaultPlotStyles[logType].ToDictionary(kvp => valueTypeRegistry.GetValueTypeByKey(kvp.Key), kvp => kvp.Value);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Resets the settings to their default values.
        /// </summary>
        /// <param name="view">The graph view type.</param>
        void ISingleLogStackedGraphSettings.Reset(GraphView view = GraphView.SingleLog)
        {
            // Only the settings of the given view are cleared; the other view and the image
            // display types are kept.
            switch (view)
            {
                case GraphView.SingleLog:
                    SingleLogDefaultGraphs = null;
                    DefaultPlotStyles = null;
                    break;
                case GraphView.Optical:
                    OpticalLogDefaultGraphs = null;
                    DefaultOpticalPlotStyles = null;
                    break;
            }
            Save();
        }

        /// <summary>
        /// Imports settings from a file chosen by the user
        /// </summary>
        void ISingleLogStackedGraphSettings.Import()
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.DefaultExt = ".json";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Import and export always use the single-log graphs and plot styles, never
                    // the optical ones, and an import replaces both values wholesale.
                    var importedSettings = JsonConvert.DeserializeObject<GraphLayoutExportStructure>(File.ReadAllText(ofd.FileName));
                    SingleLogDefaultGraphs = importedSettings.Graphs;
                    DefaultPlotStyles = importedSettings.Styles;
                    Save();
                }
            }
        }

        /// <summary>
        /// Exports the settings to a file chosen by the user
        /// </summary>
        void ISingleLogStackedGraphSettings.Export()
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.DefaultExt = ".json";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Null settings are written as null JSON members, so exporting with nothing
                    // stored still produces a file that imports back to an empty state.
                    var graphSettings = new GraphLayoutExportStructure(SingleLogDefaultGraphs, DefaultPlotStyles);
                    var json = JsonConvert.SerializeObject(graphSettings);
                    File.WriteAllText(sfd.FileName, json);
                }
            }
        }

        /// <summary>
        /// Graph layout export structure - used for exporting graph layout to/importing layout from a .json file.
        /// </summary>
        [Serializable]
        private struct GraphLayoutExportStructure
        {
            /// <summary>
            /// Json.NET cannot create an interface, so on import the styles are read as concrete
            /// GraphPlotStyle and then widened to IGraphPlotStyle for storage.
            /// </summary>
            [JsonConstructor]
            public GraphLayoutExportStructure(Dictionary<LogType, List<DefaultGraphInfo>> graphs,
                Dictionary<LogType, Dictionary<string, GraphPlotStyle>> styles)
            {
                Graphs = graphs;
                // Null styles in the file stay null, the same as "no stored styles".
                Styles = (styles != null) ? styles.ToDictionary(x => x.Key, x => x.Value.ToDictionary(y => y.Key, y => y.Value as IGraphPlotStyle)) : null;
            }

            /// <summary>
            /// Used for export, where the stored values already have the interface type and need no
            /// conversion.
            /// </summary>
            public GraphLayoutExportStructure(Dictionary<LogType, List<DefaultGraphInfo>> graphs,
                Dictionary<LogType, Dictionary<string, IGraphPlotStyle>> styles)
            {
                Graphs = graphs;
                Styles = styles;
            }

            /// <summary>
            /// Gets or sets the single log default graphs.
            /// </summary>
            /// <value>
            /// The single log default graphs.
            /// </value>
            public Dictionary<LogType, List<DefaultGraphInfo>> Graphs { get; set; }

            /// <summary>
            /// Gets or sets the default plot styles.
            /// </summary>
            /// <value>
            /// The default plot styles.
            /// </value>
            public Dictionary<LogType, Dictionary<string, IGraphPlotStyle>> Styles { get; set; }
        }

        /// <summary>
        /// Gets or sets the type of the single image.
        /// </summary>
        /// <value>
        /// The type of the single image.
        /// </value>
        [UserScopedSetting]
        [DefaultSettingValue("Overlayed")]
        public DisplayImageType SingleImageType
        {
            get
            {
                return (DisplayImageType)this[nameof(SingleImageType)];
            }
            set
            {
                this[nameof(SingleImageType)] = value;
            }
        }

        /// <summary>
        /// The log image type for the top image display
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Captured")]
        public DisplayImageType DualImageTypeTop
        {
            get
            {
                return (DisplayImageType)this[nameof(DualImageTypeTop)];
            }
            set
            {
                this[nameof(DualImageTypeTop)] = value;
            }
        }

        /// <summary>
        /// The log image type for the bottom image display
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Analyzed")]
        public DisplayImageType DualImageTypeBot
        {
            get
            {
                return (DisplayImageType)this[nameof(DualImageTypeBot)];
            }
            set
            {
                this[nameof(DualImageTypeBot)] = value;
            }
        }

        /// <summary>
        /// Sets the image display properties.
        /// </summary>
        /// <param name="single">The single image display type</param>
        /// <param name="dualTop">The dual image display type top</param>
        /// <param name="dualBot">The dual image display type bot</param>
        public void SetImageDisplayProperties(DisplayImageType single, DisplayImageType dualTop, DisplayImageType dualBot)
        {
            // All three image types are set before one Save, so they are persisted together.
            SingleImageType = single;
            DualImageTypeTop = dualTop;
            DualImageTypeBot = dualBot;
            Save();
        }

        /// <summary>
        /// Gets the single type of the display.
        /// </summary>
        /// <returns>The single image display type</returns>
        public DisplayImageType GetSingleDisplayType()
        {
            return SingleImageType;
        }

        /// <summary>
        /// Gets the dual type of the display for the top graph.
        /// </summary>
        /// <returns>The top image display type</returns>
        public DisplayImageType GetDualDisplayTypeTop()
        {
            return DualImageTypeTop;
        }

        /// <summary>
        /// Gets the dual type of the display for the bottom graph.
        /// </summary>
        /// <returns>The bottom image display type</returns>
        public DisplayImageType GetDualDisplayTypeBot()
        {
            return DualImageTypeBot;
        }
    }
}
