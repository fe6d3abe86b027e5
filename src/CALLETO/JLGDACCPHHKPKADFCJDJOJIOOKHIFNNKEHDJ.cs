/*
 * Keeps a graph line's drawing settings and a plot-style object in step, covering the same
 * nineteen settings for lines, fill, point markers and bars. One extension copies every setting
 * from one style onto another and returns the target. The other two build a chain of property
 * bindings between an IGraphLine and the style held by plotStyleMonitor. One pairs each line
 * property as the From side with the style's property as the To side, and the other swaps those
 * roles. Both collect the disposable each pairing produces into a list and return a single object
 * built from that list, so the caller holds one handle for the whole set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Fennoro.Log.Graph;
using MELTALIO;
using ShapeType = Fennoro.Log.Graph.Rendering.Shapes.ShapeType;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;

namespace CALLETO
{
    /// <summary>
    /// Holds only static extension methods and no fields; the binding methods keep their per-call
    /// state in captured locals.
    /// </summary>
    public static class JLGDACCPHHKPKADFCJDJOJIOOKHIFNNKEHDJ
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IGraphPlotStyle HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(
            this IGraphPlotStyle plotStyle,
            IGraphPlotStyle source)
        {
            // Assigns plotStyle's properties one by one from source, so plotStyle keeps its
            // identity and only its values change; the setters run in the order written, line
            // first, then fill, points and bars. A null source or target throws on the first
            // access, before any property is changed.
            plotStyle.LineVisible = source.LineVisible;
            plotStyle.LineColor = source.LineColor;
            plotStyle.LineStyle = source.LineStyle;
            plotStyle.LineWidth = source.LineWidth;

            plotStyle.FillVisible = source.FillVisible;
            plotStyle.FillColor = source.FillColor;
            plotStyle.FillAlpha = source.FillAlpha;
            plotStyle.FillBaseline = source.FillBaseline;

            plotStyle.PointsVisible = source.PointsVisible;
            plotStyle.PointsShape = source.PointsShape;
            plotStyle.PointsSize = source.PointsSize;
            plotStyle.PointsLineColor = source.PointsLineColor;
            plotStyle.PointsFillColor = source.PointsFillColor;

            // The bar group has six settings against five for points, ending with BarsAlignment,
            // which the binding methods treat as a string; a setting added to the style has to be
            // added here and in both binding methods to keep the three lists matching.
            plotStyle.BarsVisible = source.BarsVisible;
            plotStyle.BarsColor = source.BarsColor;
            plotStyle.BarsAlpha = source.BarsAlpha;
            plotStyle.BarsBaseline = source.BarsBaseline;
            plotStyle.BarsWidth = source.BarsWidth;
            plotStyle.BarsAlignment = source.BarsAlignment;

            // Returning the same instance lets the call be chained or used inline; no new style
            // object is created.
            return plotStyle;
        }

        /// <summary>
        /// Builds the bindings in which each graph-line property is the From side and the matching
        /// property on plotStyleMonitor.Value is the To side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.IDisposable OBNCIHLMPGKGMGFIJHJCNPCKODEJNHJOFEKN(
            this IGraphLine graphLine,
            KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC updateTarget,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle> plotStyleMonitor)
        {
            // Collects one disposable per property pairing; the Add callbacks below close over
            // this list, and the returned object is built from it so all pairings stay together.
            var disposables = new List<System.IDisposable>();

            // Starts the chain with graphLine as its object and updateTarget passed through; every
            // later step reuses this same updateTarget.
            var binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(graphLine, updateTarget);

            // Each step follows one pattern: From picks a line property, with a type argument that
            // must equal that property's type; To names the matching style property through
            // plotStyleMonitor; Add hands the produced disposable to the list. The result is then
            // passed back through the same factory with updateTarget and becomes the binding the
            // next pair chains from. The To lambda reads plotStyleMonitor.Value each time it runs
            // rather than capturing one style object, so it sees whatever value the monitor holds
            // at that moment.
            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<bool>(line => line.LineVisible)
                       .To(() => plotStyleMonitor.Value.LineVisible)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<Color>(line => line.LineColor)
                       .To(() => plotStyleMonitor.Value.LineColor)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<System.Drawing.Drawing2D.DashStyle>(line => line.LineStyle)
                       .To(() => plotStyleMonitor.Value.LineStyle)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<float>(line => line.LineWidth)
                       .To(() => plotStyleMonitor.Value.LineWidth)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<bool>(line => line.FillVisible)
                       .To(() => plotStyleMonitor.Value.FillVisible)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<Color>(line => line.FillColor)
                       .To(() => plotStyleMonitor.Value.FillColor)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            // FillAlpha is bound as byte, so its values lie from 0 to 255, unlike the float
            // baseline and width settings.
            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<byte>(line => line.FillAlpha)
                       .To(() => plotStyleMonitor.Value.FillAlpha)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<float>(line => line.FillBaseline)
                       .To(() => plotStyleMonitor.Value.FillBaseline)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<bool>(line => line.PointsVisible)
                       .To(() => plotStyleMonitor.Value.PointsVisible)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            // PointsShape is typed with the ShapeType alias declared at the top, taken from the
            // graph library's rendering shapes namespace.
            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<ShapeType>(line => line.PointsShape)
                       .To(() => plotStyleMonitor.Value.PointsShape)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<float>(line => line.PointsSize)
                       .To(() => plotStyleMonitor.Value.PointsSize)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<Color>(line => line.PointsLineColor)
                       .To(() => plotStyleMonitor.Value.PointsLineColor)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<Color>(line => line.PointsFillColor)
                       .To(() => plotStyleMonitor.Value.PointsFillColor)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<bool>(line => line.BarsVisible)
                       .To(() => plotStyleMonitor.Value.BarsVisible)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<Color>(line => line.BarsColor)
                       .To(() => plotStyleMonitor.Value.BarsColor)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<byte>(line => line.BarsAlpha)
                       .To(() => plotStyleMonitor.Value.BarsAlpha)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<float>(line => line.BarsBaseline)
                       .To(() => plotStyleMonitor.Value.BarsBaseline)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(
                binding.From<float>(line => line.BarsWidth)
                       .To(() => plotStyleMonitor.Value.BarsWidth)
                    .Add(b => disposables.Add(b)),
                updateTarget);

            // The last pair is not passed back through the factory because no further step chains
            // from it; its disposable still goes into the list like the others.
            binding.From<string>(line => line.BarsAlignment)
                   .To(() => plotStyleMonitor.Value.BarsAlignment)
                    .Add(b => disposables.Add(b));

            // The wrapper receives the list object itself, so it can see every disposable the Add
            // callbacks append to it.
            return new HONDMMDHFHELMMIEIJPNIHHEDBCIBKGCMFNF(disposables);
        }

        /// <summary>
        /// Mirrors the previous method with the roles swapped: plotStyleMonitor is the object the
        /// chain starts from, each From reads a property of monitor.Value, and each To names the
        /// matching property on graphLine, for the same nineteen properties in the same order and
        /// with the same type arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.IDisposable IADABCEMAGNGONAEAHMGCOHJAGHKHNHLOJNE(
            this IGraphLine graphLine,
            KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC updateTarget,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle> plotStyleMonitor)
        {
            var disposables = new List<IDisposable>();

            // The chain's type argument is the monitor type itself, so the From selectors receive
            // the monitor and go through its Value on each read instead of holding one style
            // instance.
            var binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(plotStyleMonitor, updateTarget);

            // graphLine is captured by the To lambdas, so every binding here refers to the line
            // passed into this call.
            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<bool>(monitor => monitor.Value.LineVisible)
                    .To(() => graphLine.LineVisible).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<Color>(monitor => monitor.Value.LineColor)
                    .To(() => graphLine.LineColor).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<System.Drawing.Drawing2D.DashStyle>(monitor => monitor.Value.LineStyle)
                    .To(() => graphLine.LineStyle).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<float>(monitor => monitor.Value.LineWidth)
                    .To(() => graphLine.LineWidth).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<bool>(monitor => monitor.Value.FillVisible)
                    .To(() => graphLine.FillVisible).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<Color>(monitor => monitor.Value.FillColor)
                    .To(() => graphLine.FillColor).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<byte>(monitor => monitor.Value.FillAlpha)
                    .To(() => graphLine.FillAlpha).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<float>(monitor => monitor.Value.FillBaseline)
                    .To(() => graphLine.FillBaseline).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<bool>(monitor => monitor.Value.PointsVisible)
                    .To(() => graphLine.PointsVisible).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<ShapeType>(monitor => monitor.Value.PointsShape)
                    .To(() => graphLine.PointsShape).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<float>(monitor => monitor.Value.PointsSize)
                    .To(() => graphLine.PointsSize).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<Color>(monitor => monitor.Value.PointsLineColor)
                    .To(() => graphLine.PointsLineColor).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<Color>(monitor => monitor.Value.PointsFillColor)
                    .To(() => graphLine.PointsFillColor).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<bool>(monitor => monitor.Value.BarsVisible)
                    .To(() => graphLine.BarsVisible).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<Color>(monitor => monitor.Value.BarsColor)
                    .To(() => graphLine.BarsColor).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<byte>(monitor => monitor.Value.BarsAlpha)
                    .To(() => graphLine.BarsAlpha).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<float>(monitor => monitor.Value.BarsBaseline)
                    .To(() => graphLine.BarsBaseline).Add(b => disposables.Add(b)),
                updateTarget);

            binding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle>>(
                binding.From<float>(monitor => monitor.Value.BarsWidth)
                    .To(() => graphLine.BarsWidth).Add(b => disposables.Add(b)),
                updateTarget);

            // Closes the chain without re-wrapping, as in the other method; its disposable is
            // still collected.
            binding.From<string>(monitor => monitor.Value.BarsAlignment).To(() => graphLine.BarsAlignment).Add(
                b => disposables.Add(b));
            // Returns one handle for the pairings made in this call; calling the method again on
            // the same line and monitor builds a second, separate set with its own returned
            // object.
            return new HONDMMDHFHELMMIEIJPNIHHEDBCIBKGCMFNF(disposables);
        }
    }
}
