using System.Drawing;
using Fennoro.Components.Graphing;
using MELTALIO;
using Xunit;

namespace Viewer.Tests
{
    public class GraphingTests
    {
        private static StackedLineGraph Stack(out SingleLineGraph graph, out IGraphLine line)
        {
            var stack = new StackedLineGraph { Size = new Size(400, 300) };
            graph = stack.AddGraph();
            line = graph.GraphLines.Add();
            for (int i = 0; i <= 10; i++) line.Add(i, i * i);
            return stack;
        }

        [Fact]
        public void StackedGraphAutoscalesAndDrawsOffScreen()
        {
            SingleLineGraph graph;
            IGraphLine line;
            var stack = Stack(out graph, out line);
            stack.AutoScale();
            Assert.True(stack.XAxis.Min <= 0 && stack.XAxis.Max >= 10);
            Assert.True(graph.YAxis.Min <= 0 && graph.YAxis.Max >= 100);
            using (var bmp = new Bitmap(400, 300))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                stack.Draw(g, new RectangleF(0, 0, 400, 300), false);
                bool drawn = false;
                for (int x = 0; x < 400 && !drawn; x++)
                    for (int y = 0; y < 300 && !drawn; y++)
                        drawn = bmp.GetPixel(x, y).ToArgb() == line.LineColor.ToArgb();
                Assert.True(drawn);
            }
        }
    }
}
