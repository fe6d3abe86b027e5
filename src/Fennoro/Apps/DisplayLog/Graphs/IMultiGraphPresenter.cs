using System;
using IGraphPresenter = MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA;

namespace Fennoro.Apps.DisplayLog.Graphs {
    /// <summary>
    /// Keeps the scales of two graphs shown side by side together (the pre and post response
    /// graphs), so their curves can be compared at a glance.
    /// </summary>
    public interface IMultiGraphPresenter : IDisposable {
        /// <summary>
        /// Takes the two graphs; may be called only once.
        /// </summary>
        void Initialize(IGraphPresenter first, IGraphPresenter second);

        /// <summary>
        /// Scales every graph that holds lines to its data, then gives all graphs the range that
        /// spans them all.
        /// </summary>
        void Autoscale();
    }
}
