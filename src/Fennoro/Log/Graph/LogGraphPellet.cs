/*
 * A command pellet that opens a graph of a runtime log through the graph provider. Its caption,
 * visibility and executability are bound values recomputed from the current LogGraph, that graph's
 * SecondaryLog and the useSecondaryLog flag. The hooks forward each bound value's change to the
 * matching notification of the base class. Callers assign LogGraph and may call UseSecondaryLog
 * once; Execute then hands either the primary or the secondary log, with the value types to plot,
 * to the provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fennoro.Differential.Store;
using Fennoro.Log.Data;
using Fennoro.Saxon;

namespace Fennoro.Log.Graph
{
    public class LogGraphPellet : UIPellet
    {
        private readonly IGraphProvider graphProvider;
        /// <summary>
        /// Built once from the options; Execute indexes it by the log's general column type, so a
        /// type missing here makes the IDictionary indexer throw KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<ColumnType, Fennoro.Log.Data.LogColumnValueType> columnValueTypes;
        private readonly Fennoro.Log.Data.RuntimeLogHolder logHolder;
        /// <summary>
        /// Records that UseSecondaryLog has run, so the choice can be made only once.
        /// </summary>
        private bool isSecondaryLogSet;

        private readonly NotifiableProperty<string> caption;
        private readonly NotifiableProperty<bool> isVisible;
        private readonly NotifiableProperty<bool> canExecute;
        
        private readonly NotifiableProperty<bool> useSecondaryLog;

        private ILogStackedGraph logGraph;
        
        public LogGraphPellet(IGraphProvider graphProvider, RuntimeLogOptions options, RuntimeLogHolder logHolder, BindingLogic bindingLogic)
        {
            if (graphProvider == null || logHolder == null)
            {
                throw new ArgumentNullException();
            }

            this.logHolder = logHolder;
            this.graphProvider = graphProvider;
            columnValueTypes = options.CreateColumnTypesPair();

            // Created before the three bindings because each of them reads useSecondaryLog.Value;
            // the default false selects the primary log.
            useSecondaryLog = ObjectExtensions.With<NotifiableProperty<bool>>(bindingLogic.CreateBindingVariable<bool>(), v =>
            {
                v.Value = false;
            });            

            // A name appears only when both logs exist: with log "A", secondary "B" and useSec
            // true the format gets "B". If either log is null, the caption is the none caption,
            // even when only the primary is used.
            caption = ObjectExtensions.With<NotifiableProperty<string>>(BindingResultExtensions.ToVariable<NotifiableProperty<string>, string, string>(BindingLogicExtensions.For<string>(bindingLogic).From(() => LogGraph, () => LogGraph.SecondaryLog, () => useSecondaryLog.Value)
                .WithFunc((log, secLog, useSec) =>
                {
                    if (log != null && secLog != null)
                    {
                        return string.Format(Fennoro.Localization.Strings.LogGraphSecondaryCaptionFormat, useSec ? secLog.Name : log.Name);
                    }

                    return Fennoro.Localization.Strings.LogGraphNoneCaption;
                })),
                HookCaption);


            // Needs a primary graph, plus a secondary one when it is selected: log set and secLog
            // null gives true if useSec is false and false if it is true.
            canExecute = ObjectExtensions.With<NotifiableProperty<bool>>(BindingResultExtensions.ToVariable<NotifiableProperty<bool>, bool, bool>(BindingLogicExtensions.For<bool>(bindingLogic).From(() => LogGraph, () => LogGraph.SecondaryLog, () => useSecondaryLog.Value)
                .WithFunc((log, secLog, useSec) => log != null && (!useSec || secLog != null))),
                HookCanExecute);
            

            // Hidden only when the secondary log is selected but missing. With no LogGraph and
            // useSec false, the pellet stays visible but cannot execute.
            isVisible = ObjectExtensions.With<NotifiableProperty<bool>>(BindingResultExtensions.ToVariable<NotifiableProperty<bool>, bool, bool>(BindingLogicExtensions.For<bool>(bindingLogic).From(() => LogGraph, () => LogGraph.SecondaryLog, () => useSecondaryLog.Value)
                .WithFunc((log, secLog, useSec) => !useSec || secLog != null)),
                HookIsVisible);
        }

        /// <summary>
        /// Fluent setter that returns this. A second call throws InvalidOperationException, even
        /// when it passes the same value.
        /// </summary>
        public LogGraphPellet UseSecondaryLog(bool useSecondary)
        {
            if (isSecondaryLogSet)
            {
                throw new InvalidOperationException();
            }

            isSecondaryLogSet = true;
            useSecondaryLog.Value = useSecondary;
            return this;
        }

        public ILogStackedGraph LogGraph
        {
            get
            {
                return logGraph;
            }
            set
            {
                // Skips the event when the same graph instance is assigned again.
                if (value == logGraph)
                {
                    return;
                }

                logGraph = value;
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
            get
            {
                return caption.Value;
            }
        }

        public override bool IsVisible
        {
            get
            {
                return isVisible.Value;
            }
        }

        public override bool CanExecute
        {
            get
            {
                return canExecute.Value;
            }
        }

        public override void Execute()
        {
            if (!CanExecute)
            {
                return;
            }

            // The CanExecute check guarantees LogGraph is not null here, and that SecondaryLog is
            // not null when it is selected.
            var log = !useSecondaryLog.Value ? LogGraph : LogGraph.SecondaryLog;

            // First comes the value type for the chosen log's general type. Then both series keys
            // of each layout item follow, resolved through logHolder; unknown keys and types not
            // available for the chosen log are dropped. The layout is always read from the primary
            // LogGraph.
            var vts = Enumerable.Repeat((LogValueType)columnValueTypes[log.LogTypeGeneral.ToColumnType()], 1)
                .Concat(
                LogGraph.GraphLayout
                .SelectMany(dgi => new string[] { dgi.PriSeriesTypeKey, dgi.AltSeriesTypeKey })
                .Select(key => logHolder.GetValueTypeByKey(key))
                .Where(vt => vt != null && vt.IsAvailableForLog(log)));

            graphProvider.Show(log, vts);            
        }

        /// <summary>
        /// Subscribes to the bound value so that each recomputed caption raises the base class's
        /// caption change.
        /// </summary>
        private void HookCaption(NotifiableProperty<string> bv)
        {
            bv.ValueChanged += CaptionValueChanged;
        }

        private void CaptionValueChanged(object sender, EventArgs e)
        {
            OnCaptionChanged();
        }

        /// <summary>
        /// Subscribes to the bound value so that each recomputed executability raises the base
        /// class's CanExecute change.
        /// </summary>
        private void HookCanExecute(NotifiableProperty<bool> bv)
        {
            bv.ValueChanged += CanExecuteValueChanged;
        }

        private void CanExecuteValueChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }

        /// <summary>
        /// Subscribes to the bound value so that each recomputed visibility raises the base class's
        /// IsVisible change.
        /// </summary>
        private void HookIsVisible(NotifiableProperty<bool> bv)
        {
            bv.ValueChanged += IsVisibleValueChanged;
        }

        private void IsVisibleValueChanged(object sender, EventArgs e)
        {
            OnIsVisibleChanged();
        }        
    }
}
