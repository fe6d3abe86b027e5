/*
 * Menu command that sets the alternate graph type for one graph in an ILogStackedGraph and leaves
 * that graph's primary type as it is. It reports itself selected when its type is already the
 * alternate.
 */
using Fennoro.Log.Graph;
using System;
using System.Runtime.CompilerServices;

namespace LogGraph.Commands

{
    public class SetAlternateGraphTypeCommand : GraphTypeCommandBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetAlternateGraphTypeCommand Setup(ILogStackedGraph graph, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD graphType, Int32 graphIndex)
        {
            // graphType is handed to SetupCore without a null check here, unlike in the primary
            // command's Setup.
            SetupCore(graph, graphType, graphIndex);
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            // When CanExecute is false, Execute returns without doing anything or throwing.
            if (!CanExecute)
            {
                return;
            }
            // SetGraphTypes takes both types at once, so the current primary type is read back and
            // passed unchanged. For index 2 this writes (current primary of graph 2, this
            // command's type).
            GetStackedGraph()
                .SetGraphTypes(GetGraphIndex(),
                    GetStackedGraph().GetGraphPrimaryType(GetGraphIndex()),
                    GetGraphType());
        }

        public override bool IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // A null alternate makes ?. produce null, and ?? turns that into false, so with no
                // alternate set the command is not selected.
                return GetStackedGraph().GetGraphAlternateType(GetGraphIndex())?.Equals(GetGraphType()) ?? false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetAlternateGraphTypeCommand()
        {
            ModuleGuard.Default.Verify();
        }
    }
}
