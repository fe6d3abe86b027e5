/*
 * Tests the graph control itself. It covers autoscaling and drawing, axis label editing, AxisRange
 * arithmetic, hit testing, zoom and drag, stacked panel proportions, context menus, log switching,
 * line order and shared line styles. MouseGraph exposes the protected mouse handlers so a test can
 * press and release at chosen pixels. Single builds a 400×300 graph holding the parabola y = x²
 * for x 0..10 and autoscales it, and ToScreen converts data points to pixels so mouse events can
 * be aimed at them. Shows and FindLabel scan pixels to check what was drawn or to locate a
 * clickable region.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fennoro.Components.Graphing;
using MELTALIO;
using Xunit;
using AxisRange = MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA;

namespace Viewer.Tests
{
    public class GraphingTests
    {
        /// <summary>
        /// Events carry one click and no wheel delta.
        /// </summary>
        private class MouseGraph : SingleLineGraph
        {
            public void Press(MouseButtons b, int x, int y) { OnMouseDown(new MouseEventArgs(b, 1, x, y, 0)); }
            public void Release(MouseButtons b, int x, int y) { OnMouseUp(new MouseEventArgs(b, 1, x, y, 0)); }
            /// <summary>
            /// Pressing and releasing at different points acts as a drag, which the zoom and pan
            /// tests rely on.
            /// </summary>
            public void Click(MouseButtons b, int x1, int y1, int x2, int y2) { Press(b, x1, y1); Release(b, x2, y2); }
        }

        /// <summary>
        /// Eleven points, from (0,0) to (10,100).
        /// </summary>
        private static IGraphLine Parabola(SingleLineGraph graph)
        {
            IGraphLine line = graph.GraphLines.Add();
            for (int i = 0; i <= 10; i++) line.Add(i, i * i);
            return line;
        }

        private static MouseGraph Single()
        {
            var graph = new MouseGraph { Size = new Size(400, 300) };
            Parabola(graph);
            graph.AutoScale();
            return graph;
        }

        /// <summary>
        /// Returns at the first pixel whose ARGB equals the colour exactly; a miss costs Width ×
        /// Height GetPixel calls.
        /// </summary>
        private static bool Shows(Bitmap bmp, Color c)
        {
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb()) return true;
            return false;
        }

        [Fact]
        public void StackedGraphAutoscalesAndDrawsOffScreen()
        {
            var stack = new StackedLineGraph { Size = new Size(400, 300) };
            SingleLineGraph graph = stack.AddGraph();
            IGraphLine line = Parabola(graph);
            stack.AutoScale();
            // Autoscaling must cover the data's full range, 0..10 across and 0..100 up.
            Assert.True(stack.XAxis.Min <= 0 && stack.XAxis.Max >= 10);
            Assert.True(graph.YAxis.Min <= 0 && graph.YAxis.Max >= 100);
            using (var bmp = new Bitmap(400, 300))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                stack.Draw(g, new RectangleF(0, 0, 400, 300), false);
                Assert.True(Shows(bmp, line.LineColor));
                // Once the line is hidden, its colour must not appear anywhere in the redrawn
                // bitmap.
                line.LineVisible = false;
                g.Clear(Color.White);
                stack.Draw(g, new RectangleF(0, 0, 400, 300), false);
                Assert.False(Shows(bmp, line.LineColor));
            }
        }

        [Fact]
        public void ThePaintedControlShowsItsLines()
        {
            var stack = new StackedLineGraph { Size = new Size(400, 300) };
            IGraphLine line = Parabola(stack.AddGraph());
            stack.AutoScale();
            using (var bmp = new Bitmap(400, 300))
            {
                // DrawToBitmap goes through the control's own painting rather than the Draw call
                // used above.
                stack.DrawToBitmap(bmp, new Rectangle(0, 0, 400, 300));
                Assert.True(Shows(bmp, line.LineColor));
            }
        }

        [Fact]
        public void TypingANewAxisMaximumCommitsItAndEscapeLeavesIt()
        {
            MouseGraph graph = Single();
            var form = new Form { ClientSize = new Size(400, 300) };
            form.Controls.Add(graph);
            // The form is shown so the graph has a handle and can host the editor control.
            form.Show();
            try
            {
                float max = graph.YAxis.Max;
                Point label = FindLabel(graph, GraphContextType.AxisMax);
                graph.Press(MouseButtons.Left, label.X, label.Y);
                graph.Release(MouseButtons.Left, label.X, label.Y);
                var editor = graph.Controls.OfType<AxisLabelEditor>().Single();
                Assert.True(graph.EditorIsActive);
                editor.Text = "1";
                Message m = new Message();
                // Escape discards the typed "1", so the maximum stays as it was.
                editor.HandleCmdKey(ref m, Keys.Escape);
                Assert.Equal(max, graph.YAxis.Max);
                // The editor works in the axis's scaled display, so the new value is divided by 10
                // to the Exponent; for example, a max of 120 with Exponent 2 is typed as 2.4 to
                // give 240.
                editor.Text = (max * 2 / (float)System.Math.Pow(10, graph.YAxis.Exponent)).ToString();
                // The editor is reactivated because Escape closed it.
                editor.Reactivate();
                editor.HandleCmdKey(ref m, Keys.Enter);
                Assert.Equal(max * 2, graph.YAxis.Max, 2);
                Assert.False(graph.EditorIsActive);
            }
            finally
            {
                // Disposed in finally so a failed assert does not leave the form open.
                form.Dispose();
            }
        }

        /// <summary>
        /// Samples every second pixel in both directions and returns the first point whose context
        /// has the given type, or fails the test if none is found.
        /// </summary>
        private static Point FindLabel(Graph graph, GraphContextType type)
        {
            for (int x = 0; x < graph.Width; x += 2)
                for (int y = 0; y < graph.Height; y += 2)
                    if (graph.GetContextAt(new Point(x, y)).ContextType == type) return new Point(x, y);
            throw new Xunit.Sdk.XunitException("no " + type + " label");
        }

        [Fact]
        public void AxisRangesUnionRoundAndWiden()
        {
            AxisRange empty = AxisRange.Empty();
            // The union of an empty range with another range is that other range.
            Assert.Equal(new AxisRange(1, 5), empty.Union(new AxisRange(1, 5)));
            // The union takes the lower minimum and the higher maximum: (1,5) with (-2,3) gives
            // (-2,5).
            Assert.Equal(new AxisRange(-2, 5), new AxisRange(1, 5).Union(new AxisRange(-2, 3)));
            // Rounding widens outward to whole values: 0.3 down to 0 and 9.2 up to 10.
            Assert.Equal(new AxisRange(0, 10), new AxisRange(0.3f, 9.2f).GetRoundedRange());
            // A zero-width range at 4 is widened on both sides of 4.
            AxisRange flat = new AxisRange(4, 4).Normalized();
            Assert.True(flat.Min < 4 && flat.Max > 4);
            AxisRange tiny = new AxisRange(1000f, 1000f).GetMinRangedRange();
            Assert.True(tiny.Max > tiny.Min);

            var graph = new SingleLineGraph();
            var before = new AxisRange(graph.YAxis.Min, graph.YAxis.Max);
            // Applying an empty range must leave the axis bounds as they were.
            empty.ApplyTo(graph.YAxis);
            Assert.Equal(before, AxisRange.FromAxis(graph.YAxis));
        }

        // A linear axis over less than one unit is still divided inside its range.
        [Fact]
        public void AnAxisBelowOneUnitIsDividedInsideItsRange()
        {
            var graph = new SingleLineGraph();
            graph.YAxis.Min = 0;
            graph.YAxis.Max = 0.5f;
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
                Assert.True(graph.YAxis.GetDivLength(g, 300) < 0.5f);
        }

        [Fact]
        public void YAxesAreAccepted()
        {
            var graph = new SingleLineGraph();
            Assert.Equal(AxisType.YAxis, graph.YAxis.AxisType);
            Assert.Equal(AxisSide.Secondary, graph.AltYAxis.Side);
        }

        [Fact]
        public void HitTestFindsTheLineNearAPointAndTheAreaElsewhere()
        {
            MouseGraph graph = Single();
            IGraphLine line = graph.GraphLines[0];
            Rectangle area = graph.GraphArea;
            // (5, 25) lies on the parabola, so the hit should return that line and its graph.
            PointF p = ToScreen(graph, 5, 25);
            GraphContext onLine = graph.GetContextAt(Point.Round(p));
            Assert.Equal(GraphContextType.GraphLine, onLine.ContextType);
            Assert.Same(line, onLine.GetLine());
            Assert.Same(graph, onLine.GetGraph());
            // (9, 5) is far below the curve at 81, so only the plot area is hit.
            GraphContext off = graph.GetContextAt(Point.Round(ToScreen(graph, 9, 5)));
            Assert.Equal(GraphContextType.GraphArea, off.ContextType);
            Assert.Null(off.GetLine());
        }

        private static PointF ToScreen(SingleLineGraph graph, float x, float y)
        {
            Rectangle a = graph.GraphArea;
            // Linear interpolation across the plot area: with X 0..10 and an area 300 wide
            // starting at 50, x = 5 gives 200.
            float sx = a.Left + (x - graph.XAxis.Min) / (graph.XAxis.Max - graph.XAxis.Min) * a.Width;
            // Y is measured up from the bottom because pixel rows grow downward.
            float sy = a.Bottom - (y - graph.YAxis.Min) / (graph.YAxis.Max - graph.YAxis.Min) * a.Height;
            return new PointF(sx, sy);
        }

        [Fact]
        public void ZoomBoxNarrowsTheAxesAndZoomOutRestoresThem()
        {
            MouseGraph graph = Single();
            graph.MouseMode = GraphMouseMode.Zoom;
            float xMin = graph.XAxis.Min, xMax = graph.XAxis.Max, yMin = graph.YAxis.Min, yMax = graph.YAxis.Max;
            PointF a = ToScreen(graph, 2, 20), b = ToScreen(graph, 6, 60);
            // The int casts truncate pixel positions, which is why the checks below use
            // tolerances.
            graph.Click(MouseButtons.Left, (int)a.X, (int)a.Y, (int)b.X, (int)b.Y);
            Assert.InRange(graph.XAxis.Min, 1.5f, 2.5f);
            Assert.InRange(graph.XAxis.Max, 5.5f, 6.5f);
            Assert.InRange(graph.YAxis.Min, 15f, 25f);
            Assert.InRange(graph.YAxis.Max, 55f, 65f);

            // A right click with history present restores the exact ranges from before the zoom.
            graph.Click(MouseButtons.Right, (int)a.X, (int)a.Y, (int)a.X, (int)a.Y);
            Assert.Equal(xMin, graph.XAxis.Min);
            Assert.Equal(xMax, graph.XAxis.Max);
            Assert.Equal(yMin, graph.YAxis.Min);
            Assert.Equal(yMax, graph.YAxis.Max);

            // With the history empty, zooming out widens by a third around the point.
            graph.Click(MouseButtons.Right, (int)a.X, (int)a.Y, (int)a.X, (int)a.Y);
            Assert.True(graph.XAxis.Max - graph.XAxis.Min > (xMax - xMin) * 1.3f);
        }

        [Fact]
        public void DragPansAllAxesByTheMouseOffset()
        {
            MouseGraph graph = Single();
            graph.MouseMode = GraphMouseMode.Drag;
            float xMin = graph.XAxis.Min, yMin = graph.YAxis.Min, xSpan = graph.XAxis.Max - xMin;
            PointF a = ToScreen(graph, 5, 50), b = ToScreen(graph, 7, 50);
            // Dragging from data x 5 to x 7 shifts X by about -2 and keeps its span; Y should stay
            // within rounding.
            graph.Click(MouseButtons.Left, (int)a.X, (int)a.Y, (int)b.X, (int)b.Y);
            Assert.InRange(graph.XAxis.Min, xMin - 2.3f, xMin - 1.7f);
            Assert.Equal(xSpan, graph.XAxis.Max - graph.XAxis.Min, 3);
            Assert.InRange(graph.YAxis.Min, yMin - 2f, yMin + 2f);
        }

        [Fact]
        public void StackKeepsProportionsThroughAddSwapAndRemove()
        {
            var stack = new StackedLineGraph { Size = new Size(400, 600) };
            SingleLineGraph first = stack.AddGraph(), second = stack.AddGraph(), third = stack.AddGraph();
            Assert.Equal(3, stack.Count);
            // The proportions of three panels add up to 1.
            Assert.Equal(1f, stack.ActualProportions.Sum(), 3);
            stack.SetProportion(0, 0.5f);
            Assert.Equal(0.5f, stack.GetProportion(0), 3);
            stack.Swap(0, 2);
            Assert.Same(third, stack[0]);
            Assert.Same(first, stack[2]);
            // Remove reports success, and the two remaining proportions still sum to 1.
            Assert.True(stack.Remove(second));
            Assert.Equal(2, stack.Count);
            Assert.Equal(1f, stack.ActualProportions.Sum(), 3);
        }

        [Fact]
        public void MovingABorderInAScrolledViewportReportsTheTwoGraphsBesideIt()
        {
            var stack = new StackedLineGraph { Size = new Size(400, 800) };
            for (int i = 0; i < 4; i++) stack.AddGraph();
            stack.SetViewport(1, 3);
            var changed = new System.Collections.Generic.List<int>();
            stack.GraphProportionChanged += (s, e) => changed.Add(e.Index);
            // MoveBorder is private, so reflection finds it by its (int, int, Graphics) signature;
            // the call moves border 1 by 20.
            var move = typeof(StackedLineGraph).GetMethod("MoveBorder", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                null, new[] { typeof(int), typeof(int), typeof(Graphics) }, null);
            using (Graphics g = stack.CreateGraphics())
                move.Invoke(stack, new object[] { 1, 20, g });
            // Only the two graphs beside border 1, indices 1 and 2, report a change; Distinct
            // drops repeated events.
            Assert.Equal(new[] { 1, 2 }, changed.Distinct().OrderBy(i => i).ToArray());
            // After the move, graph 1 is expected to have a larger share than graph 2.
            Assert.True(stack.GetProportion(1) > stack.GetProportion(2));
        }

        [Fact]
        public void LineMenuFollowsPermissionsAndLineCount()
        {
            MouseGraph graph = Single();
            IGraphLine line = graph.GraphLines[0];
            PointF p = ToScreen(graph, 5, 25);
            // A right press on the line opens the context menu that MenuItems counts.
            graph.Press(MouseButtons.Right, (int)p.X, (int)p.Y);
            int withOneLine = MenuItems(graph);
            Assert.True(withOneLine > 0);

            // A second line adds move up, move down and remove.
            graph.GraphLines.Add().Add(0, 1);
            graph.Press(MouseButtons.Right, (int)p.X, (int)p.Y);
            Assert.Equal(withOneLine + 3, MenuItems(graph));

            // With this permission off, one of those items is gone.
            graph.UserPermissions.LinePermissions.NFHDFJNPDEALOAHBKBHBNDBNMHDEBCAEPBMI = false;
            graph.Press(MouseButtons.Right, (int)p.X, (int)p.Y);
            Assert.Equal(withOneLine + 2, MenuItems(graph));
        }

        private static int MenuItems(Graph graph)
        {
            // Reads the private menu field and closes the menu, so the next press opens a fresh
            // one.
            var field = typeof(Graph).GetField("mContextMenuStrip", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var menu = (ContextMenuStrip)field.GetValue(graph);
            int n = menu.Items.Count;
            menu.Close();
            return n;
        }

        [Fact]
        public void LogSwitchMapsValuesToDecadesAndBack()
        {
            var stack = new StackedLineGraph { Size = new Size(400, 300) };
            SingleLineGraph graph = stack.AddGraph();
            IGraphLine line = graph.GraphLines.Add();
            line.Add(1, 100);
            line.Add(2, 0);
            graph.LogSwitcher(true);
            // log10 of 100 is 2, and 0 is stored as -2 instead of negative infinity.
            Assert.Equal(2f, line[1], 4);
            Assert.Equal(-2f, line[2]);
            graph.LogSwitcher(false);
            // Switching back gives 10 to the 2 = 100, while the -2 stored for zero returns as 0
            // rather than 0.01.
            Assert.Equal(100f, line[1], 2);
            Assert.Equal(0f, line[2]);
        }

        [Fact]
        public void LineOrderMovesAndSavedStyleFollows()
        {
            var graph = new SingleLineGraph();
            IGraphLine a = graph.GraphLines.Add(), b = graph.GraphLines.Add(), c = graph.GraphLines.Add();
            // `a` gets an order one past the last line's, and ResetOrder sorts by it and renumbers
            // 0..2, moving `a` to the end.
            a.Order = graph.GraphLines[2].Order + 1;
            graph.GraphLines.ResetOrder();
            Assert.Same(a, graph.GraphLines[2]);
            Assert.Equal(new[] { 0, 1, 2 }, graph.GraphLines.Select(l => l.Order).ToArray());

            var style = new GraphLineProperties(a);
            // `b` takes `a`'s style now and follows later changes to `a` until it is detached.
            style.AttachToGraphLine(b, false);
            Assert.Equal(a.LineColor, b.LineColor);
            a.LineWidth = 4f;
            Assert.Equal(4f, b.LineWidth);
            style.DetachFromGraphLine(b);
            a.LineWidth = 2f;
            // After detaching, `b` keeps the width 4 it had and no longer follows `a`.
            Assert.Equal(4f, b.LineWidth);
        }
    }
}
