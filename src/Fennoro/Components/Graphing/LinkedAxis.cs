using System;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// An alternate X axis that follows another axis: same range, the other axis's units, its
    /// own labels. A stack with one treats its alternate X axis as in use.
    /// </summary>
    public class LinkedAxis : Axis
    {
        private readonly Axis source;

        public LinkedAxis(Graph parent, Axis source)
            : base(parent, AxisType.XAxis, AxisSide.Secondary)
        {
            this.source = source;
            Synchronize();
        }

        public Axis Source
        {
            get { return source; }
        }

        /// <summary>
        /// Copies the source's range onto this axis and rebuilds the title.
        /// </summary>
        public void Synchronize()
        {
            if (source == null) return;
            Min = source.Min;
            Max = source.Max;
            BuildTitle();
        }
    }
}
