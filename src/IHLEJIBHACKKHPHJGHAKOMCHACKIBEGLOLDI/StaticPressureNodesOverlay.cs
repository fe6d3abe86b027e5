using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DRARENEX;
using Fennoro.Log.Data;
using MELTALIO;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The static pressure nodes of a log's hydrostatic data drawn as point marks (in the line's
    /// colour) on the graph line of a static-pressure value type, at depth and pressure in the units
    /// the graph shows (its readable counterpart, kept out, is Com…CustomGraphPoints
    /// StaticPressureNodesOverlayController). The sea-level node is left out while the atmospheric
    /// pressure is unknown. Marks follow changes of the nodes and of the atmospheric pressure.
    /// </summary>
    public class StaticPressureNodesOverlay : IStaticPressureNodesOverlay
    {
        private const string MarkName = "StaticPressureNode";
        private readonly EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH units;
        private readonly DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columns;
        private readonly List<Tuple<IXYGraph, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, IGraphLine>> drawn =
            new List<Tuple<IXYGraph, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, IGraphLine>>();
        private ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC log;

        public StaticPressureNodesOverlay(EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH units, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columns)
        {
            if (units == null || columns == null)
                throw new ArgumentNullException();
            this.units = units;
            this.columns = columns;
        }

        /// <summary>Attaches the overlay to the log whose pressure nodes it draws.</summary>
        public void ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD(ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC logGraph)
        {
            if (logGraph == null)
                throw new ArgumentNullException();
            log = logGraph;
            if (log.HydrostaticData != null)
                log.HydrostaticData.PressureNodesChanged += (s, e) => Redraw();
            log.AtmosphericPsiChanged += (s, e) => Redraw();
        }

        public void UpdateStaticPressureNodesOverlay(IXYGraph graph, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD primaryType, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD alternateType, IGraphLine line)
        {
            if (graph == null)
                return;
            drawn.RemoveAll(d => d.Item1 == graph && d.Item4 == line);
            if (Draw(graph, primaryType, alternateType, line))
                drawn.Add(Tuple.Create(graph, primaryType, alternateType, line));
        }

        private void Redraw()
        {
            foreach (var d in drawn.ToList())
                Draw(d.Item1, d.Item2, d.Item3, d.Item4);
        }

        /// <summary>Replaces the line's node marks; false when the graph shows no static-pressure type or there are no nodes.</summary>
        private bool Draw(IXYGraph graph, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD primaryType, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD alternateType, IGraphLine line)
        {
            foreach (var old in graph.Annotations.OfType<CPFMOOIDCGMLCKPANOHKAMGPPPKGCLFCAKNO>().Where(a => a.Name == MarkName && a.ForLine == line).ToList())
                graph.RemoveAnnotation(old);

            bool onPrimary = primaryType is ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP;
            bool onAlternate = !onPrimary && alternateType is ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP;
            IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> nodes = log == null || log.HydrostaticData == null ? null : log.HydrostaticData.PressureNodes;
            if (!(onPrimary || onAlternate) || line == null || nodes == null || nodes.Count == 0)
                return false;

            HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ depth = Converter(columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth]);
            HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ pressure = Converter(onPrimary ? primaryType : alternateType);
            for (int i = float.IsNaN(log.AtmosphericPsi) ? 1 : 0; i < nodes.Count; i++)
            {
                float value = (float)pressure.ConvertFromNative(nodes[i].JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF);
                // A log-scale graph holds log10 values (0 at -2), as its lines do.
                if (graph.Logarithmic)
                    value = value != 0 ? (float)Math.Log10(value) : -2;
                var mark = new CPFMOOIDCGMLCKPANOHKAMGPPPKGCLFCAKNO { Name = MarkName, ForLine = line, UseAltY = onAlternate };
                mark.JOABMPAJIEFLIJMLKODBLLFIKEFONMAECOAP(line.LineColor);
                mark.KNPDNOEIEFNDDKGBHCLOBICKCLAMMHNBAAPL(new PointF((float)depth.ConvertFromNative(nodes[i].CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE), value));
                graph.AddAnnotation(mark);
            }
            return true;
        }

        private HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ Converter(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
            HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter = valueType.GetConverter();
            converter.CurrentUnit = units.GetUnit(valueType);
            return converter;
        }
    }
}
