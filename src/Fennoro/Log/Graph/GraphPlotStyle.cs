using ShapeType = Fennoro.Log.Graph.Rendering.Shapes.ShapeType;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Fennoro.Log.Graph
{
    /// <summary>Represents a standard representation of general graph plot style properties (line, fill, points and bars styles), useful for controlling and defining graph plot styles in a consistent and uniform manner across multiple entities.</summary>
	[Serializable]
	public class GraphPlotStyle : IGraphPlotStyle, INotifyPropertyChanged, IEquatable<IGraphPlotStyle>
	{
	    private bool _lineVisible;
        private Color _lineColor;
        private DashStyle _lineStyle;
        private float _lineWidth;
        private bool _fillVisible;
        private Color _fillColor;
        private byte _fillAlpha;
        private float _fillBaseline;
        private bool _pointsVisible;
        private ShapeType _pointsShape;
        private float _pointsSize;
        private Color _pointsLineColor;
        private Color _pointsFillColor;
        private bool _barsVisible;
        private Color _barsColor;
        private byte _barsAlpha;
        private float _barsBaseline;
        private float _barsWidth;
        private string _barsAlignment;

        /// <summary>Gets or sets a value indicating whether the line should be drawn or not.</summary>
        public bool LineVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lineVisible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _lineVisible) return; _lineVisible = value; this.onPropertyChanged(g => g.LineVisible); }
        }
        /// <summary>Gets or sets the color of the line.</summary>
        public Color LineColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lineColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _lineColor) return; _lineColor = value; this.onPropertyChanged(g => g.LineColor); }
        }
        /// <summary>Gets or sets the style of the line.</summary>
        public DashStyle LineStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lineStyle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _lineStyle) return; _lineStyle = value; this.onPropertyChanged(g => g.LineStyle); }
        }
        /// <summary>Gets or sets the width of the line (stroke).</summary>
        public float LineWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lineWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _lineWidth) return; _lineWidth = value; this.onPropertyChanged(g => g.LineWidth); }
        }
        /// <summary>Gets or sets a value indicating whether the fill should be drawn or not.</summary>
        public bool FillVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fillVisible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _fillVisible) return; _fillVisible = value; this.onPropertyChanged(g => g.FillVisible); }
        }
        /// <summary>Gets or sets the color of the fill.</summary>
        public Color FillColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fillColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _fillColor) return; _fillColor = value; this.onPropertyChanged(g => g.FillColor); }
        }
        /// <summary>Gets or sets the alpha of the fill.</summary>
        public byte FillAlpha
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fillAlpha; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _fillAlpha) return; _fillAlpha = value; this.onPropertyChanged(g => g.FillAlpha); }
        }
        /// <summary>Gets or sets the baseline from which fill is offset to.</summary>
        public float FillBaseline
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fillBaseline; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _fillBaseline) return; _fillBaseline = value; this.onPropertyChanged(g => g.FillBaseline); }
        }
        /// <summary>Gets or sets a value indicating whether the points should be drawn or not.</summary>
        public bool PointsVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pointsVisible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _pointsVisible) return; _pointsVisible = value; this.onPropertyChanged(g => g.PointsVisible); }
        }
        /// <summary>Gets or sets the shape of the points.</summary>
        public ShapeType PointsShape
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pointsShape; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _pointsShape) return; _pointsShape = value; this.onPropertyChanged(g => g.PointsShape); }
        }
        /// <summary>Gets or sets the size of the points.</summary>
        public float PointsSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pointsSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _pointsSize) return; _pointsSize = value; this.onPropertyChanged(g => g.PointsSize); }
        }
        /// <summary>Gets or sets the color of the points line.</summary>
        public Color PointsLineColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pointsLineColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _pointsLineColor) return; _pointsLineColor = value; this.onPropertyChanged(g => g.PointsLineColor); }
        }
        /// <summary>Gets or sets the color of the points fill.</summary>
        public Color PointsFillColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pointsFillColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _pointsFillColor) return; _pointsFillColor = value; this.onPropertyChanged(g => g.PointsFillColor); }
        }
        /// <summary>Gets or sets a value indicating whether the bars should be drawn or not.</summary>
        public bool BarsVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _barsVisible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _barsVisible) return; _barsVisible = value; this.onPropertyChanged(g => g.BarsVisible); }
        }
        /// <summary>Gets or sets the color of the bars (line and fill).</summary>
        public Color BarsColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _barsColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _barsColor) return; _barsColor = value; this.onPropertyChanged(g => g.BarsColor); }
        }
        /// <summary>Gets or sets the alpha of the bars fill.</summary>
        public byte BarsAlpha
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _barsAlpha; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _barsAlpha) return; _barsAlpha = value; this.onPropertyChanged(g => g.BarsAlpha); }
        }
        /// <summary>Gets or sets the baseline of the bars.</summary>
        public float BarsBaseline
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _barsBaseline; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _barsBaseline) return; _barsBaseline = value; this.onPropertyChanged(g => g.BarsBaseline); }
        }
        /// <summary>Gets or sets the width of the bars.</summary>
        public float BarsWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _barsWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _barsWidth) return; _barsWidth = value; this.onPropertyChanged(g => g.BarsWidth); }
        }
        /// <summary>Gets or sets the alignment mode for the bars.</summary>
        public string BarsAlignment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _barsAlignment; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (value == _barsAlignment) return; _barsAlignment = value; this.onPropertyChanged(g => g.BarsAlignment); }
        }

        /// <summary>
        /// Listeners are left out of serialization. A deserialized style starts with no
        /// subscribers, and anything that watches it must subscribe again.
        /// </summary>
        [NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
		/// <summary>Occurs when a property of the object has been changed.</summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    add { _propertyChanged += value; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    remove { _propertyChanged -= value; }
        }
		/// <summary>Raises the <see cref="PropertyChanged"/> event for the given property.</summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		private void onPropertyChanged<TProp>(Expression<Func<IGraphPlotStyle, TProp>> propExpr)
		{
			// The event is raised only when at least one handler is attached. The expression tree
			// passed in is still built on every real change.
			if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.DFDHCHFBEICJNEAPPMBAMKBFKIAIOANKAAPG.IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM(propExpr)));
		}

        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(IGraphPlotStyle other)
        {
            // A null argument compares unequal. The line, fill, point and bar settings are all
            // compared.
            if (other == null) return false;
            // Colors are compared with Color's ==, which also checks the color name and kind, not
            // only ARGB. So Color.Black and Color.FromArgb(255, 0, 0, 0) are not equal here, even
            // though they draw the same. Float members use exact comparison.
            return LineVisible == other.LineVisible
                && LineColor == other.LineColor
                && LineStyle == other.LineStyle
                && LineWidth == other.LineWidth
                && FillVisible == other.FillVisible
                && FillColor == other.FillColor
                && FillAlpha == other.FillAlpha
                && FillBaseline == other.FillBaseline
                && PointsVisible == other.PointsVisible
                && PointsShape == other.PointsShape
                && PointsSize == other.PointsSize
                && PointsLineColor == other.PointsLineColor
                && PointsFillColor == other.PointsFillColor
                && BarsVisible == other.BarsVisible
                && BarsColor == other.BarsColor
                && BarsAlpha == other.BarsAlpha
                && BarsBaseline == other.BarsBaseline
                && BarsWidth == other.BarsWidth
                && BarsAlignment == other.BarsAlignment;
        }
        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // Any object that does not implement IGraphPlotStyle, including null, becomes null
            // through "as" and so compares unequal.
            return Equals(obj as IGraphPlotStyle);
        }
        /// <summary>Initializes a new instance of the <see cref="GraphPlotStyle"/> class.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GraphPlotStyle()
        {
            // Fields set here bypass the property setters, so construction never raises
            // PropertyChanged. Fields not listed keep their type defaults. Fill, points and bars
            // start hidden, LineStyle starts as DashStyle.Solid (value 0), and both baselines
            // start at 0.
            _lineVisible = true;
            _lineColor = Color.Black;
            _lineWidth = 2f;
            _fillColor = Color.Black;
            // 128 of 255 gives a fill that is about half transparent.
            _fillAlpha = 128;
            _pointsShape = ShapeType.Circle;
            _pointsSize = 1f;
            _pointsLineColor = Color.Black;
            _pointsFillColor = Color.Black;
            _barsColor = Color.Black;
            // Bars use the same half-transparent default of 128 as the fill.
            _barsAlpha = 128;
            _barsWidth = 1f;
            // This must match the text that readers of BarsAlignment compare against. A null
            // assigned later is stored as is and is not replaced by this default.
            _barsAlignment = "Center";
        }
	}
}
