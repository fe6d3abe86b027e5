/*
 * A soil-classification plugin for CPT logs that reports a zone number at each depth. The
 * constructor loads a legend canvas from embedded XAML, lays it out and hands it to the source
 * data reader, then initializes the soil layer collection with that reader and wires the
 * configuration GUI to it. The minimum layer thickness lives in a user-scoped setting: it is
 * pushed into the layer collection at startup and saved again whenever the collection reports a
 * change. GetNativeValue turns a point's depth into an integer key and reads the soil type from
 * that log's profile.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Fennoro.Log.Data;
using Fennoro.Utilities;
using Microsoft.Practices.Unity;
using Fennoro.Interfaces.General;
using System.Configuration;

namespace Quarovan.DeepEnd.Plugins
{
    public class CptR86 : CptPluginBase, IConfigurable, ISoilClassificationPlugin, IComparable<IConfigurable>, IUnitHandler
    {
        private readonly ISourceDataReader mySourceDataReader;
        private readonly SoilLayerCollection mySoilLayers;
        private readonly CptR86Settings mySettings;

        /// <summary>
        /// A log must have these three columns for the plugin to apply; the read-only wrapper stops
        /// callers from changing the shared static list.
        /// </summary>
        private static readonly IList<ColumnType> ourRequiredTypes =
            new List<ColumnType> { ColumnType.Depth, ColumnType.QcMPa, ColumnType.Friction }.AsReadOnly();

        private static readonly IDictionary<EnumUiListItem, FennoroMeasure> ourUnitParams = DictionaryHelper.AsReadOnly(new Dictionary
            <EnumUiListItem, FennoroMeasure>
            {
                {UnitCode.Items[""], new FennoroMeasure(0)},
            });

        private const string myLineEnding = "\r\n";
        private const string myLeftQuote = @"“";
        private const string myRightQuote = @"”";

        /// <summary>
        /// An RTF fragment built by concatenation, with CRLF after each paragraph mark and
        /// typographic quotes around the titles.
        /// </summary>
        private const string ourRtf86Reference = @"\viewkind4\uc1\pard\b\f0\fs20 " + myLeftQuote + @"Robertson 86" + myRightQuote +
            @" CPT Soil Classification\b0\par" + myLineEnding + @"\par" + myLineEnding + @"\" +
            @"pard\li180 " +
            @"Source paper:\par" + myLineEnding +
            @"\pard" +
            @"\fi-180\li620\ri180 Robertson, P.K., Campanella, R.G., Gillespie, D. and Greig, J. (1986) " + myLeftQuote + @"Use of piezometer cone data" + myRightQuote + @". Proceedings of the ASCE Specialty Conference In Situ '86: Use of In Situ Tests in Geotechnical Engineering, Blacksburg, 1263-80, American Society of Engineers (ASCE).\par" + myLineEnding +
            @"\par" + myLineEnding +
            @"\pard" +
            @"\li180 Also quoted in:\par" + myLineEnding +
            @"\pard" +
            @"\fi-180\li620\ri180 Lunne, T., Robertson, P.K., and Powell, J.J.M. (1997) \i Cone Penetration Testing in Geotechnical Practice.\i0  Blackie Academic & Professional.\par" + myLineEnding +
            @"\par" + myLineEnding +
            @"\par" + myLineEnding;

        public CptR86(
            Func<IConfigurable, FennoroMeasureConverter> converterFactory,
            SoilLayerCollection soilLayers,
            ISourceDataReader sourceDataReader,
            IUnityContainer container)
            : base(converterFactory)
        {
            // The settings are created before the null check, so saved user values can be read
            // once construction goes on.
            mySettings = new CptR86Settings();

            if (soilLayers == null)
            {
                throw new ArgumentNullException();
            }

            var resourceStream =
                GetType().Assembly.GetManifestResourceStream(@"Quarovan.DeepEnd.Plugins.Resources.NlLegend.xaml");

            // The stream is closed straight after loading because XamlReader.Load has already read
            // the whole document.
            var canvas86 = (Canvas)XamlReader.Load(resourceStream);
            resourceStream.Close();
            canvas86.BeginInit();
            canvas86.EndInit();
            canvas86.ApplyTemplate();
            // Measuring with infinite space gives the canvas its natural size, and the Arrange
            // call then uses that size, so the canvas has a full layout before the reader gets it.
            canvas86.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            canvas86.Arrange(new Rect(new Point(0.0, 0.0), canvas86.DesiredSize));

            mySourceDataReader = sourceDataReader;
            sourceDataReader.Initialize(canvas86, .1, 100, 0, 0.08);

            mySoilLayers = soilLayers;
            // The reader must be initialized first, since the layer collection is set up from the
            // reader passed in here.
            soilLayers.Initialize(mySourceDataReader);

            // The stored thickness is applied before the handler is attached, so only changes made
            // after construction are saved back.
            soilLayers.MinLayerThickness = mySettings.MinLayerThickness;
            soilLayers.MinLayerThicknessChanged += MinLayerThicknessChanged;

            Initialize(container.Resolve<IConfigurationManager>().WireUpConfigurationGuiToPlugin(soilLayers));
        }

        /// <summary>
        /// Copies the collection's new value into the user setting and saves it, so the choice
        /// lasts across application runs.
        /// </summary>
        private void MinLayerThicknessChanged(object sender, EventArgs e) {
            mySettings.MinLayerThickness = mySoilLayers.MinLayerThickness;
            mySettings.Save();
        }

        public override string Name => @"Robertson 86";

        public override UnitType UnitType => UnitType.Ratio;

        public override EnumUiListItem EnglishUnit => UnitCode.Items[""];

        public override EnumUiListItem MetricUnit => UnitCode.Items[""];

        public override bool AcqGraphAnchoredAtZero => true;

        /// <summary>
        /// Restricting the plugin to MasterSourceLog is what keeps the cast in GetNativeValue from
        /// failing.
        /// </summary>
        public override bool IsAvailableForLog(ISourceLog sourceLog)
        {
            return sourceLog is MasterSourceLog && base.IsAvailableForLog(sourceLog);
        }

        public override IList<ColumnType> RequiredColumns => ourRequiredTypes;

        public override IDictionary<EnumUiListItem, FennoroMeasure> UnitParams => ourUnitParams;

        public override string UnitHandlerKey => Name;

        public override string RtfReference => ourRtf86Reference;

        public override string SortKey => @"1 Robertson 86 (Zones)";

        public override string ValueTypeKey => @"1 zone number";

        public override float GetNativeValue(IPointValues pointValues)
        {
            // Depth is scaled by 1000 and rounded to an integer key, e.g. 0.0126 becomes 12.6 and
            // then 13; values exactly halfway round to the even neighbour.
            var z = (int) Math.Round(pointValues.GetColumn(ColumnType.Depth) * 1000.0);
            return
                mySoilLayers.GetSoilProfile(
                    (MasterSourceLog) pointValues.Log).GetSoilType(z);
        }

        public SoilLayerCollection SoilLayers => mySoilLayers;

        /// <summary>
        /// Holds one user-scoped integer with a default of 0 that is read and written through the
        /// settings indexer.
        /// </summary>
        private class CptR86Settings : ApplicationSettingsBase
        {
            [UserScopedSetting]
            [DefaultSettingValue("0")]
            public int MinLayerThickness {
                get { return (int)this["MinLayerThickness"]; }
                set { this["MinLayerThickness"] = value; }
            }
        }
    }
}
