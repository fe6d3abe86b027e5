using System;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// The constructor of the stacked graph and the axis handlers its other part hooks.
    /// </summary>
    public partial class StackedLineGraph
    {
        /// <summary>
        /// An empty stack; its line list gathers the lines of the graphs added to it.
        /// </summary>
        public StackedLineGraph()
            : base(new GraphLines())
        {
            init();
            this.XAxis.RangeChanged += XAxis_RangeChanged;
            this.XAxis.UnitTextChanged += XAxis_UnitTextChanged;
        }

        /// <summary>
        /// A graph's Y range changed: the stack is redrawn from fresh buffers.
        /// </summary>
        private void YAxis_RangeChanged(object sender, EventArgs e)
        {
            this.DataIsValid = false;
            this.Invalidate();
        }
    }
}
