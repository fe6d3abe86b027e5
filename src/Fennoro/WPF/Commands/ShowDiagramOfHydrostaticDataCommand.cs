/*
 * Opens a diagram form with the hydrostatic data of the current log graph, and only allows this
 * when the selected graph shows a hydrostatic series. Availability is held in an observable
 * boolean that recomputes from the graph's layout and the selected index, and each change of it is
 * passed on as a CanExecuteChanged notification. The constructor also binds the form's file path
 * to the graph's file path. Setting LogGraph or GraphInd raises a change event only when the value
 * actually differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Fennoro.Log.Graph;
using Fennoro.WPF.Commands;

namespace Fennoro.WPF.Commands
{
    public class ShowDiagramOfHydrostaticDataCommand : CommandBase
    {
        private readonly ShowDiagramForm DiagramForm;
        private readonly MultiGraphInfoBase HydroStaticInfo;
        private readonly ObservableValue<bool> CanExecuteValue;
        private int _graphInd;
        private ILogGraph _graph;

        public ShowDiagramOfHydrostaticDataCommand(ShowDiagramForm diagramForm, ValueTypeCatalog hydroInfo, CommandManager commandManager)
        {
            if (diagramForm == null || hydroInfo == null)
            {
                throw new ArgumentNullException();
            }

            DiagramForm = diagramForm;
            // The catalog must hold a "hydrostatic" value type, or construction fails with
            // InvalidOperationException.
            HydroStaticInfo = hydroInfo.GetValueTypeByKey("hydrostatic");
            if (HydroStaticInfo == null)
            {
                throw new InvalidOperationException();
            }

            // Example: with a three-graph layout, GraphInd 3 is out of range and gives false,
            // while GraphInd 1 gives true if that graph's primary or alternate series key is
            // "hydrostatic". A null layout also gives false.
            CanExecuteValue = ObservableFactory.Value<bool>(commandManager).From(() => LogGraph.GraphLayout, () => GraphInd).WithFunc(
                        (IEnumerable<DefaultGraphInfo> layout, int graphInd) =>
                        {
                            if (layout == null)
                            {
                                return false;
                            }
                            // The layout is copied to a list so it can be counted and indexed.
                            var graphInfos = layout.ToList();
                            if (graphInd < 0 || graphInd >= graphInfos.Count)
                            {
                                return false;
                            }
                            var info = graphInfos[graphInd];
                            return info.PriSeriesTypeKey == "hydrostatic" || info.AltSeriesTypeKey == "hydrostatic";
                        }).Build().Also(SubscribeCanExecuteValue);
            var diagramPath = ObservableFactory.Path(DiagramForm, commandManager);
            // Keeps the form's FilePath following LogGraph.FilePath.
            diagramPath.To(form => form.FilePath).From(() => LogGraph.FilePath).Build();
        }

        public int GraphInd
        {
            get { return _graphInd; }
            set
            {
                // Skipping equal values stops the event from firing when nothing changed.
                if (value == _graphInd)
                {
                    return;
                }
                _graphInd = value;
                OnGraphIndChanged();
            }
        }
        public event EventHandler GraphIndChanged;
        protected virtual void OnGraphIndChanged()
        {
            if (GraphIndChanged != null)
            {
                GraphIndChanged(this, EventArgs.Empty);
            }
        }

        public ILogGraph LogGraph
        {
            get { return _graph; }
            set
            {
                if (value == _graph)
                {
                    return;
                }
                _graph = value;
                OnLogGraphChanged();
            }
        }
        public event EventHandler LogGraphChanged;
        protected virtual void OnLogGraphChanged()
        {
            if (LogGraphChanged != null)
            {
                LogGraphChanged(this, EventArgs.Empty);
            }
        }

        public override string Caption
        {
            get { return "Hydrostatic"; }
        }

        public override void Execute()
        {
            if (!CanExecute)
            {
                return;
            }
            // The cast needs LogGraph to implement IHydrostaticLogGraph, while the availability
            // check looks only at the layout's series keys.
            DiagramForm.Show(((IHydrostaticLogGraph)LogGraph).HydrostaticData);
        }

        public override bool CanExecute
        {
            get { return CanExecuteValue.Value; }
        }

        private void SubscribeCanExecuteValue(ObservableValue<bool> value)
        {
            // Runs through Also while the observable is being built, so changes are followed from
            // construction on.
            value.ValueChanged += CanExecuteValue_ValueChanged;
        }

        private void CanExecuteValue_ValueChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }
    }
}
