using System;
using System.Collections.Generic;
using System.Linq;
using MELTALIO;
using IGraphPresenter = MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA;

namespace Fennoro.Apps.DisplayLog.Graphs {
    /// <summary>
    /// Holds the graphs on one X and one Y range: a range change on one graph (zoom, pan, an
    /// autoscale of its own) is copied to the others, and Autoscale gives all of them the union of
    /// their data ranges.
    /// </summary>
    public class MultiGraphPresenter : IMultiGraphPresenter {
        private IList<IGraphPresenter> graphs;
        private bool updating;
        private bool disposed;

        public void Initialize(IGraphPresenter first, IGraphPresenter second) {
            if(graphs != null) {
                throw new InvalidOperationException();
            }
            if(first == null || second == null) {
                throw new ArgumentNullException();
            }
            graphs = new List<IGraphPresenter>{first, second}.AsReadOnly();
            foreach(IGraphPresenter graph in graphs) {
                graph.XAxis.RangeChanged += OnAxisRangeChanged;
                graph.YAxis.RangeChanged += OnAxisRangeChanged;
            }
        }

        public void Autoscale() {
            if(graphs == null || disposed) {
                return;
            }
            // Graphs without lines (no log loaded) have no data range, so they take the range of
            // the others without widening it.
            List<IGraphPresenter> withData = graphs.Where(g => g.GraphLines.Count > 0).ToList();
            if(withData.Count == 0) {
                return;
            }
            updating = true;
            try {
                foreach(IGraphPresenter graph in withData) {
                    graph.AutoScale();
                }
                float xMin = withData.Min(g => g.XAxis.Min);
                float xMax = withData.Max(g => g.XAxis.Max);
                float yMin = withData.Min(g => g.YAxis.Min);
                float yMax = withData.Max(g => g.YAxis.Max);
                foreach(IGraphPresenter graph in graphs) {
                    SetRange(graph.XAxis, xMin, xMax);
                    SetRange(graph.YAxis, yMin, yMax);
                }
            } finally {
                updating = false;
            }
        }

        private void OnAxisRangeChanged(object sender, EventArgs e) {
            // Changes made here or in Autoscale come back through this handler; they are not
            // copied again.
            if(updating || disposed) {
                return;
            }
            IGraphAxis axis = (IGraphAxis)sender;
            updating = true;
            try {
                foreach(IGraphPresenter graph in graphs) {
                    if(graph.XAxis != axis && graph.YAxis != axis) {
                        SetRange(graphs.Any(g => g.XAxis == axis) ? graph.XAxis : graph.YAxis, axis.Min, axis.Max);
                    }
                }
            } finally {
                updating = false;
            }
        }

        private static void SetRange(IGraphAxis axis, float min, float max) {
            axis.Min = min;
            axis.Max = max;
        }

        public void Dispose() {
            if(!disposed && graphs != null) {
                foreach(IGraphPresenter graph in graphs) {
                    graph.XAxis.RangeChanged -= OnAxisRangeChanged;
                    graph.YAxis.RangeChanged -= OnAxisRangeChanged;
                }
            }
            disposed = true;
        }
    }
}
