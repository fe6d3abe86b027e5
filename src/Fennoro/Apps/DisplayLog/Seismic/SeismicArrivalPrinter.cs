using System;
using System.Drawing;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using Fennoro.Log.Data.Seismic;

namespace Fennoro.Apps.DisplayLog.Seismic
{
    /// <summary>
    /// The arrivals page of a shear-wave printout: the picked arrival time of the chosen line at
    /// each test depth, depth down the page in the display unit (registered with the converter
    /// registry for the page, like the print document's own converters).
    /// </summary>
    public class SeismicArrivalPrinter : IDisposable
    {
        private readonly DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE converterRegistry;
        private readonly DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ depthConverter;

        public SeismicArrivalPrinter(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP options, SeismicLog log, DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE registry)
        {
            converterRegistry = registry;
            depthConverter = log.GetColumns()[ColumnType.Depth].GetConverter();
            converterRegistry.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(depthConverter);
        }

        public void PrintShearWaveArrivals(Graphics g, RectangleF bounds, ShearWaveArrivalPointCollection points)
        {
            using (SingleLineGraph graph = new SingleLineGraph())
            {
                graph.XAxis.ExponentIsAuto = false;
                graph.XAxis.Text = Language.Strings.Get(47608);
                graph.XAxis.UnitText = depthConverter.CurrentUnit.Symbol;
                graph.YAxis.ExponentIsAuto = false;
                graph.YAxis.Text = points.Name;
                graph.XAxisVertical = true;

                GraphLine line = (GraphLine)graph.GraphLines.Add();
                foreach (var point in points.GetArrivalPoints())
                {
                    line.Add((float)depthConverter.ConvertFromNative(point.Key), point.Value);
                }
                graph.AutoScale();
                graph.Draw(g, bounds);
            }
        }

        public void Dispose()
        {
            converterRegistry.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(depthConverter);
        }
    }

    /// <summary>The dialog the printout's options are chosen in before it prints (the properties dialog around the editor).</summary>
    public class SeismicResultsSettingsDialog : DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC
    {
        public SeismicResultsSettingsDialog(DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.IPropertiesEditor editor)
            : base(editor)
        {
        }
    }
}
