using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using System;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Represents a command that shows a graph's properties dialog.
    /// </summary>
    public class HONPIPKPNLCIAMBFGBKHDMDPMOIEPIADKLHN : HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA graph;

        /// <summary>
        /// Sets the associated <see cref="Graph"/> to
        /// <paramref name="graph"/>, then returns this.
        /// </summary>
        /// <param name="graph">
        /// The graph to set for this command.
        /// </param>
        /// <returns>
        /// This instance.
        /// </returns>
        public HONPIPKPNLCIAMBFGBKHDMDPMOIEPIADKLHN FKOPNPJMMCOHIHLKFBMBCIENNAGNBAKDNLKB(
            MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA graph)
        {
            Graph = graph;
            return this;
        }

        /// <summary>
        /// Gets or sets the graph
        /// this <see cref="HONPIPKPNLCIAMBFGBKHDMDPMOIEPIADKLHN"/> is associated with.
        /// </summary>
        public MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA Graph
        {
            get {
                return graph;
            }

            set {
                if (value == graph) return;

                // Whether CanExecute will change is worked out before the field is replaced,
                // because afterwards the old value can no longer be read. For example, a hidden
                // old graph and a visible new one gives false versus true, so the event is raised.
                var canExecuteChanged = CanExecute != IsGraphVisible(value);

                // The handler is moved from the old graph to the new one so that visibility
                // changes of a replaced graph no longer raise this command's events.
                if (graph != null) {
                    graph.VisibleChanged -= OnGraphVisibleChanged;
                }

                graph = value;

                if (graph != null) {
                    graph.VisibleChanged += OnGraphVisibleChanged;
                }

                if (canExecuteChanged) OnCanExecuteChanged();

                // Subclasses are notified after the field, the subscription and CanExecute are all
                // updated, so they read the new graph.
                OnGraphChanged();
            }
        }

        private void OnGraphVisibleChanged(object sender, EventArgs e)
        {
            // Raised on every visibility change without comparing old and new values; listeners
            // should re-read CanExecute.
            OnCanExecuteChanged();
        }

        /// <summary>
        /// Called after <see cref="Graph"/> is changed.
        /// </summary>
        protected virtual void OnGraphChanged() { }

        /// <summary>
        /// Gets whether the associated graph is set and visible.
        /// </summary>
        public override bool CanExecute
        {
            get { return IsGraphVisible(graph); }
        }

        /// <summary>
        /// Gets the caption of this command.
        /// </summary>
        public override string Caption
        {
            get { return FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x14B3A); }
        }

        /// <summary>
        /// Shows the properties dialog of the associated graph.
        /// </summary>
        public override void Execute()
        {
            // Execute does nothing when no graph is set or the graph is hidden, so it never calls
            // into a null graph.
            if (CanExecute) {
                graph.PropertiesDialog.Show();
            }
        }

        private bool IsGraphVisible(MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA candidate)
        {
            return candidate != null && candidate.Visible;
        }
    }
}
