/*
 * Menu command that sets the primary graph type for one graph in an ILogStackedGraph. It passes
 * the graph's current alternate type back in, so only the primary changes. It counts as selected
 * when the graph's primary type already equals its own type.
 */
using Fennoro.Log.Graph;
using System;
using System.Runtime.CompilerServices;

namespace LogGraph.Commands

{
    public class SetPrimaryGraphTypeCommand : GraphTypeCommandBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetPrimaryGraphTypeCommand Setup(ILogStackedGraph graph, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD graphType, Int32 graphIndex)
        {
            // Null is rejected before SetupCore runs, so nothing is stored when the argument is
            // missing.
            if (graphType == null)
            {
                throw new ArgumentNullException();
            }
            SetupCore(graph, graphType, graphIndex);
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            if (!CanExecute)
            {
                return;
            }
            // The alternate type is read back and passed through unchanged. It may be null, as the
            // alternate command's IsSelected allows.
            GetStackedGraph()
                .SetGraphTypes(GetGraphIndex(),
                    GetGraphType(),
                    GetStackedGraph().GetGraphAlternateType(GetGraphIndex()));
        }

        public override bool IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // Equals is called directly on the primary type, so the graph must report a
                // non-null primary for this index. The graph type's own Equals decides whether the
                // two match.
                return GetStackedGraph().GetGraphPrimaryType(GetGraphIndex()).Equals(GetGraphType());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetPrimaryGraphTypeCommand()
        {
            ModuleGuard.Default.Verify();
        }
    }
}
