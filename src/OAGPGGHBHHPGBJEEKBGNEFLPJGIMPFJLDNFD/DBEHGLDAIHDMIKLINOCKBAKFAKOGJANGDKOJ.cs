/*
 * Opens the diagram form for the current log graph, but only when the graph at index GraphInd
 * carries the hydrostatic key as its primary or alternate series. CanExecute is a bound boolean
 * built through the binder from LogGraph.GraphLayout and GraphInd, and each change of it raises
 * CanExecuteChanged. The constructor also binds the form's FilePath to LogGraph.FilePath, so a
 * caller only sets LogGraph and GraphInd. Both setters raise their change events only on a real
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Command that opens the static-pressure (hydrostatic) table for the current log graph; enabled
    /// only while the graph at GraphInd shows the hydrostatic series. (Readable twin:
    /// src/Fennoro/WPF/Commands/ShowDiagramOfHydrostaticDataCommand.cs, whose diagram form is the
    /// static-pressure table's controller SwlEditor.ManualSwlController.)
    /// </summary>
    public class DBEHGLDAIHDMIKLINOCKBAKFAKOGJANGDKOJ : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        /// <summary>The key of the hydrostatic value type, as the twin reads it.</summary>
        public const string HydrostaticKey = "hydrostatic";

        private readonly SwlEditor.ManualSwlController _diagramForm;
        private readonly DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD _hydrostaticInfo;
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> _canExecute;
        private int _graphInd;
        /// <summary>
        /// Null until a caller sets LogGraph.
        /// </summary>
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH _logGraph;

        public DBEHGLDAIHDMIKLINOCKBAKFAKOGJANGDKOJ(SwlEditor.ManualSwlController diagramForm, DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypes, KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC binder)
        {
            if (diagramForm == null || valueTypes == null)
            {
                throw new ArgumentNullException();
            }
            _diagramForm = diagramForm;
            // A value-type list without the "hydrostatic" type fails construction with
            // InvalidOperationException, so a built command always has _hydrostaticInfo.
            _hydrostaticInfo = valueTypes.GetValueTypeByKey(HydrostaticKey);
            if (_hydrostaticInfo == null)
            {
                throw new InvalidOperationException();
            }
            // Recomputed whenever the layout or GraphInd changes; false for a null layout or an
            // index outside it.
            _canExecute = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>, bool, bool>(
                    KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>(binder)
                        .From<IEnumerable<Fennoro.Log.Graph.DefaultGraphInfo>, int>(() => LogGraph.GraphLayout, () => GraphInd)
                        .WithFunc((layout, graphInd) =>
                        {
                            if (layout == null)
                                return false;
                            // Example: with three infos, GraphInd 3 or -1 gives false, and
                            // GraphInd 1 whose AltSeriesTypeKey is "hydrostatic" gives true. Keys
                            // are compared with ordinal, case-sensitive string equality.
                            var infos = layout.ToList();
                            if (graphInd < 0 || graphInd >= infos.Count)
                                return false;
                            var info = infos[graphInd];
                            return info.PriSeriesTypeKey == HydrostaticKey || info.AltSeriesTypeKey == HydrostaticKey;
                        })),
                value => value.ValueChanged += (sender, e) => OnCanExecuteChanged());
            // The table's file follows the log graph's file.
            KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<SwlEditor.ManualSwlController, string, string>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<SwlEditor.ManualSwlController>(_diagramForm, binder)
                    .To<string>(form => form.FilePath).From(() => LogGraph.FilePath));
        }

        public int GraphInd
        {
            get { return _graphInd; }
            set
            {
                // Setting the same index raises no GraphIndChanged.
                if (value == _graphInd)
                    return;
                _graphInd = value;
                OnGraphIndChanged();
            }
        }

        public event EventHandler GraphIndChanged;

        protected virtual void OnGraphIndChanged()
        {
            GraphIndChanged?.Invoke(this, EventArgs.Empty);
        }

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH LogGraph
        {
            get { return _logGraph; }
            set
            {
                // This is a reference comparison: a different graph object that compares equal
                // still counts as a change, and the same object raises nothing.
                if (ReferenceEquals(value, _logGraph))
                    return;
                _logGraph = value;
                OnLogGraphChanged();
            }
        }

        public event EventHandler LogGraphChanged;

        protected virtual void OnLogGraphChanged()
        {
            LogGraphChanged?.Invoke(this, EventArgs.Empty);
        }

        public override string Caption => "Hydrostatic";

        /// <summary>
        /// Reads the last bound result; nothing is recomputed on the call.
        /// </summary>
        public override bool CanExecute => _canExecute.Value;

        public override void Execute()
        {
            // Execute checks CanExecute itself, so calling it while disabled does nothing.
            if (!CanExecute)
                return;
            // A graph showing the hydrostatic series is a log with hydrostatic data.
            _diagramForm.Show(((IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH)LogGraph).HydrostaticData);
        }
    }
}
