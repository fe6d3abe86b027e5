/*
 * Holds one plotted series as a SortedList from x to y and paints it with GDI+. Every style setter
 * goes through Set, which ignores an unchanged value, raises that property's event and then
 * redraws the owning graph. Every data edit goes through OnDataChanged, which raises DataChanged
 * and redraws the same way. Drawing asks the owner for a data-to-device Matrix, keeps the points
 * whose shown x lies in the axis span, and splits them into runs at non-finite y. It paints bars
 * first, then fill and line for each run, then point markers. In elevation mode GetPoint, the
 * ranges and drawing all see Elevation - x, while the stored keys stay unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM;
using MELTALIO;
using AxisRange = MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA;
using ShapeType = Fennoro.Log.Graph.Rendering.Shapes.ShapeType;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// One plotted series: a map from x to y kept in x order, with its line, fill, bar and point
    /// styles. Points are drawn through the owning graph's transform; in elevation mode x is
    /// shown as Elevation - x.
    /// </summary>
    public class GraphLine : IGraphLine
    {
        /// <summary>
        /// Palette for SetDefaultColor; its index wraps around these ten entries.
        /// </summary>
        private static readonly Color[] DefaultColors =
        {
            Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple,
            Color.Brown, Color.DarkCyan, Color.Magenta, Color.Olive, Color.Black
        };

        /// <summary>
        /// Keys are x values, which SortedList keeps ascending, with at most one y per x. Every
        /// index used by GetPoint, RemoveAt, FindRange and MedianPoint refers to this order.
        /// </summary>
        private readonly SortedList<float, float> points = new SortedList<float, float>();
        /// <summary>
        /// Null until a graph is given to the constructor or to SetOwner. While it is null, Redraw
        /// and Draw do nothing, ElevationMode is false and GetPermissions returns a fresh default
        /// object.
        /// </summary>
        private SingleLineGraph owner;
        /// <summary>
        /// The GraphLines list that this line was attached to through SetOwner.
        /// </summary>
        private GraphLines collection;
        /// <summary>
        /// Built on the first read of PropertiesDialog and reused after that.
        /// </summary>
        private BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC propertiesDialog;

        private int order;
        private bool visible = true;
        private Color lineColor = Color.Blue;
        private bool lineVisible = true;
        private DashStyle lineStyle = DashStyle.Solid;
        private float lineWidth = 1f;
        private byte fillAlpha = 128;
        private Color fillColor = Color.LightBlue;
        private bool fillVisible;
        private float fillBaseline;
        private Color pointsLineColor = Color.Black;
        private Color pointsFillColor = Color.White;
        private bool pointsVisible;
        private byte barsAlpha = 255;
        private Color barsColor = Color.Gray;
        private bool barsVisible;
        private float barsBaseline;
        private string barsAlignment = "Center";
        private float barsWidth = 1f;
        private ShapeType pointsShape;
        private float pointsSize = 2f;
        private string name = string.Empty;
        private bool useAltX;
        private bool useAltY;

        /// <summary>
        /// The owner stays null, so changes still raise events but cause no redraw until SetOwner
        /// is called.
        /// </summary>
        public GraphLine()
        {
        }

        public GraphLine(SingleLineGraph graph)
        {
            owner = graph;
        }

        #region Events
        public event EventHandler OrderChanged;
        public event EventHandler VisibleChanged;
        public event EventHandler LineColorChanged;
        public event EventHandler LineVisibleChanged;
        public event EventHandler LineStyleChanged;
        public event EventHandler LineWidthChanged;
        public event EventHandler FillAlphaChanged;
        public event EventHandler FillColorChanged;
        public event EventHandler FillVisibleChanged;
        public event EventHandler FillBaselineChanged;
        public event EventHandler PointsLineColorChanged;
        public event EventHandler PointsFillColorChanged;
        public event EventHandler PointsVisibleChanged;
        public event EventHandler BarsAlphaChanged;
        public event EventHandler BarsColorChanged;
        public event EventHandler BarsVisibleChanged;
        public event EventHandler BarsBaselineChanged;
        public event EventHandler BarsAlignmentChanged;
        public event EventHandler BarsWidthChanged;
        public event EventHandler PointsShapeChanged;
        public event EventHandler PointsSizeChanged;
        public event EventHandler NameChanged;
        public event EventHandler UseAltXChanged;
        public event EventHandler UseAltYChanged;
        /// <summary>
        /// Raised when points are added, removed or changed.
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// Stores a style value; when it changed, raises its event and redraws the owner.
        /// </summary>
        private void Set<T>(ref T field, T value, EventHandler handler)
        {
            // An assignment of an equal value, by the type's default equality, raises no event and
            // causes no redraw.
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            // The event fires after the field is stored, so handlers read the new value, and
            // before the repaint is requested.
            if (handler != null) handler(this, EventArgs.Empty);
            Redraw();
        }

        private void Redraw()
        {
            if (owner == null) return;
            // Both steps run on every change: the owner's DataIsValid flag is cleared, then a
            // repaint is requested.
            owner.DataIsValid = false;
            owner.Invalidate();
        }

        private void OnDataChanged()
        {
            if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            Redraw();
        }
        #endregion

        #region Ownership
        /// <summary>
        /// The graph that draws this line.
        /// </summary>
        public SingleLineGraph GetOwner()
        {
            return owner;
        }

        internal void SetOwner(SingleLineGraph graph, GraphLines lines)
        {
            owner = graph;
            collection = lines;
        }

        public IXYGraph ParentGraph
        {
            get { return owner; }
        }

        /// <summary>
        /// What the line's context menu may offer, from the permissions of its graph.
        /// </summary>
        public KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL GetPermissions()
        {
            // Without an owner the permissions come from a newly constructed object rather than
            // from any graph.
            return owner != null ? owner.UserPermissions.LinePermissions : new KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL();
        }

        /// <summary>
        /// The line panel of GraphLineConfig (LineConfigurator), which is built on top of this
        /// class and so is found by name.
        /// </summary>
        public IPropertiesEditor PropertiesEditor
        {
            // A new editor is created on every read; only PropertiesDialog keeps the first one.
            get { return PropertiesEditors.Create("GraphLineConfig.LineConfigurator", this); }
        }

        public BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC PropertiesDialog
        {
            get { return propertiesDialog ?? (propertiesDialog = new BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC(PropertiesEditor)); }
        }
        #endregion

        #region Style
        public bool HiddenFromPropertiesList { get; set; }
        /// <summary>
        /// Draw reads this flag: when it is set, each run is drawn as steps built by Steps instead
        /// of straight segments.
        /// </summary>
        public bool SquareLines { get; set; }
        public bool IsCustom { get; set; }
        public object Tag { get; set; }
        public string LogName { get; set; }
        public string InfText { get; set; }
        public string FilePath { get; set; }

        /// <summary>
        /// Sort position among the graph's lines (GraphLines.Sort, ResetOrder).
        /// </summary>
        public int Order { get { return order; } set { Set(ref order, value, OrderChanged); } }
        /// <summary>
        /// When this is false, Draw returns before it collects any points.
        /// </summary>
        public bool Visible { get { return visible; } set { Set(ref visible, value, VisibleChanged); } }
        public Color LineColor { get { return lineColor; } set { Set(ref lineColor, value, LineColorChanged); } }
        public bool LineVisible { get { return lineVisible; } set { Set(ref lineVisible, value, LineVisibleChanged); } }
        public DashStyle LineStyle { get { return lineStyle; } set { Set(ref lineStyle, value, LineStyleChanged); } }
        public float LineWidth { get { return lineWidth; } set { Set(ref lineWidth, value, LineWidthChanged); } }
        public byte FillAlpha { get { return fillAlpha; } set { Set(ref fillAlpha, value, FillAlphaChanged); } }
        public Color FillColor { get { return fillColor; } set { Set(ref fillColor, value, FillColorChanged); } }
        public bool FillVisible { get { return fillVisible; } set { Set(ref fillVisible, value, FillVisibleChanged); } }
        public float FillBaseline { get { return fillBaseline; } set { Set(ref fillBaseline, value, FillBaselineChanged); } }
        public Color PointsLineColor { get { return pointsLineColor; } set { Set(ref pointsLineColor, value, PointsLineColorChanged); } }
        public Color PointsFillColor { get { return pointsFillColor; } set { Set(ref pointsFillColor, value, PointsFillColorChanged); } }
        public bool PointsVisible { get { return pointsVisible; } set { Set(ref pointsVisible, value, PointsVisibleChanged); } }
        public byte BarsAlpha { get { return barsAlpha; } set { Set(ref barsAlpha, value, BarsAlphaChanged); } }
        public Color BarsColor { get { return barsColor; } set { Set(ref barsColor, value, BarsColorChanged); } }
        public bool BarsVisible { get { return barsVisible; } set { Set(ref barsVisible, value, BarsVisibleChanged); } }
        public float BarsBaseline { get { return barsBaseline; } set { Set(ref barsBaseline, value, BarsBaselineChanged); } }
        /// <summary>
        /// DrawBars compares this exactly with "Left" and "Right"; any other string, including the
        /// default "Center", centres the bar on its x.
        /// </summary>
        public string BarsAlignment { get { return barsAlignment; } set { Set(ref barsAlignment, value, BarsAlignmentChanged); } }
        public float BarsWidth { get { return barsWidth; } set { Set(ref barsWidth, value, BarsWidthChanged); } }
        public ShapeType PointsShape { get { return pointsShape; } set { Set(ref pointsShape, value, PointsShapeChanged); } }
        public float PointsSize { get { return pointsSize; } set { Set(ref pointsSize, value, PointsSizeChanged); } }
        public string Name { get { return name; } set { Set(ref name, value, NameChanged); } }
        public bool UseAltX { get { return useAltX; } set { Set(ref useAltX, value, UseAltXChanged); } }
        public bool UseAltY { get { return useAltY; } set { Set(ref useAltY, value, UseAltYChanged); } }

        /// <summary>
        /// Depth of the surface the elevation is measured from: the log's model length
        /// (ModelLengths, by FilePath) in the unit of the depth axis; 0 while none is known.
        /// </summary>
        public float Elevation
        {
            get
            {
                float length;
                // Metric lengths are looked up only when an owner exists and its X axis shows the
                // Meters symbol; otherwise the non-metric table is used.
                bool isMetric = owner != null && owner.XAxis.UnitText == DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.Meters.Symbol;
                // A null FilePath, or one missing from the table, gives 0, so in elevation mode x
                // is then shown as -x.
                return FilePath != null && NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC.ModelLengths.GetLengths(isMetric).TryGetValue(FilePath, out length) ? length : 0f;
            }
        }

        public bool ElevationMode
        {
            get { return owner != null && owner.ElevationMode; }
        }

        public void SetDefaultColor(int index)
        {
            // The double modulo keeps negative indices in range. Index -1 gives ((-1 % 10) + 10) %
            // 10 = 9, which is Black. Index 12 gives 2, which is Green.
            Color c = DefaultColors[((index % DefaultColors.Length) + DefaultColors.Length) % DefaultColors.Length];
            // Each assignment goes through Set, so this call can raise up to four events and four
            // redraws.
            LineColor = c;
            FillColor = c;
            BarsColor = c;
            PointsLineColor = c;
        }
        #endregion

        #region Data
        private float DisplayX(float x)
        {
            // For example, with Elevation 100 a stored x of 30 is shown at 70, so ascending keys
            // come out in descending shown order.
            return ElevationMode ? Elevation - x : x;
        }

        public int Count
        {
            get { return points.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public float this[float x]
        {
            get { return points[x]; }
            // Setting a value adds a new x or replaces the y of an existing one, and redraws
            // either way; reading an x that is not stored throws KeyNotFoundException.
            set { points[x] = value; OnDataChanged(); }
        }

        public IList<float> Keys
        {
            // These are SortedList's own key and value lists: they are read-only and follow later
            // changes to the points.
            get { return points.Keys; }
        }

        public IList<float> Values
        {
            get { return points.Values; }
        }

        ICollection<float> IDictionary<float, float>.Keys
        {
            get { return points.Keys; }
        }

        ICollection<float> IDictionary<float, float>.Values
        {
            get { return points.Values; }
        }

        /// <summary>
        /// Adds a point; an x already present is an error, as each x holds one value.
        /// </summary>
        public void Add(float x, float y)
        {
            // If SortedList.Add throws for an existing x, OnDataChanged is not reached, so no
            // event fires.
            points.Add(x, y);
            OnDataChanged();
        }

        public void Add(KeyValuePair<float, float> item)
        {
            Add(item.Key, item.Value);
        }

        public bool ContainsKey(float x)
        {
            return points.ContainsKey(x);
        }

        public bool Contains(KeyValuePair<float, float> item)
        {
            float y;
            // Both the x and the exact float y must match; a stored NaN matches a NaN item,
            // because float.Equals treats two NaN values as equal.
            return points.TryGetValue(item.Key, out y) && y.Equals(item.Value);
        }

        public bool TryGetValue(float x, out float y)
        {
            return points.TryGetValue(x, out y);
        }

        public bool Remove(float x)
        {
            // The event and redraw happen only when an x was actually removed.
            bool removed = points.Remove(x);
            if (removed) OnDataChanged();
            return removed;
        }

        public bool Remove(KeyValuePair<float, float> item)
        {
            // Removes the point only when its stored y equals the item's value, so a matching x
            // with a different y is left in place.
            return Contains(item) && Remove(item.Key);
        }

        public void RemoveAt(int index)
        {
            // The index is in ascending x order; an index out of range throws before any event
            // fires.
            points.RemoveAt(index);
            OnDataChanged();
        }

        public int IndexOfKey(float key)
        {
            return points.IndexOfKey(key);
        }

        /// <summary>
        /// Draw reads this flag: it swaps each point's coordinates after DisplayX and then keeps
        /// key order instead of sorting by the new x.
        /// </summary>
        private bool transposed;

        /// <summary>
        /// Plots each point as (value, key), in key order: a line keyed by row (the arrival picks of
        /// the shear-wave plot, one per row) runs down the rows at the picked times.
        /// </summary>
        public void DBOIGDGMNLKAGMKJDBBENFKAKICBKHONKDJB(bool transpose)
        {
            transposed = transpose;
            // The event and redraw are raised even though no point changed, so the graph repaints
            // in the new orientation.
            OnDataChanged();
        }

        public void Clear()
        {
            points.Clear();
            OnDataChanged();
        }

        public void CopyTo(KeyValuePair<float, float>[] array, int arrayIndex)
        {
            // Copies in ascending x order; the array needs Count free slots from arrayIndex, since
            // each write is checked only by the array indexer.
            foreach (KeyValuePair<float, float> kv in points) array[arrayIndex++] = kv;
        }

        public IEnumerator<KeyValuePair<float, float>> GetEnumerator()
        {
            return points.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return points.GetEnumerator();
        }

        /// <summary>
        /// The point at the index as drawn (x through the elevation).
        /// </summary>
        public PointF GetPoint(int index)
        {
            // The x and y are read at the same index of the sorted list, so they always belong to
            // the same stored point.
            return new PointF(DisplayX(points.Keys[index]), points.Values[index]);
        }

        /// <summary>
        /// Indices of the first and last stored x within [min, max]; both -1 when none is.
        /// </summary>
        public void FindRange(float min, float max, out int startIndex, out int endIndex)
        {
            // Both searches run over stored keys, not shown x values. This first one finds the
            // first key >= min. For keys 1, 2, 4, 7 and min 2, lo moves from 0 to 1, so startIndex
            // is 1.
            IList<float> keys = points.Keys;
            int lo = 0, hi = keys.Count;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (keys[mid] < min) lo = mid + 1; else hi = mid;
            }
            startIndex = lo;
            // The second search can start at startIndex because every earlier key is below min. It
            // finds the first key > max: with max 5 that is 7, at index 3.
            lo = startIndex;
            hi = keys.Count;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (keys[mid] <= max) lo = mid + 1; else hi = mid;
            }
            // One before the first key above max; in the example above that is index 2, the key 4.
            endIndex = lo - 1;
            // This covers an empty list (0 > -1), a span between two keys, and min above max; in
            // each case both indices come back as -1.
            if (startIndex > endIndex)
                startIndex = endIndex = -1;
        }

        public float MinX
        {
            // Keys are sorted and DisplayX is either x or Elevation - x, so the shown extremes are
            // always at the first and last key; Min and Max of the two handle the reversed order
            // in elevation mode.
            get { return points.Count == 0 ? float.NaN : Math.Min(DisplayX(points.Keys[0]), DisplayX(points.Keys[points.Count - 1])); }
        }

        public float MaxX
        {
            get { return points.Count == 0 ? float.NaN : Math.Max(DisplayX(points.Keys[0]), DisplayX(points.Keys[points.Count - 1])); }
        }

        /// <summary>
        /// Lowest finite y; NaN when the line has no finite value.
        /// </summary>
        public float MinY
        {
            get
            {
                float min = float.NaN;
                foreach (float y in points.Values)
                    if (!float.IsNaN(y) && !float.IsInfinity(y) && !(min <= y)) min = y;
                return min;
            }
        }

        public float MaxY
        {
            get
            {
                float max = float.NaN;
                foreach (float y in points.Values)
                    if (!float.IsNaN(y) && !float.IsInfinity(y) && !(max >= y)) max = y;
                return max;
            }
        }

        public AxisRange XRange
        {
            // With no points the range is AxisRange.Empty(); otherwise it spans the shown x
            // extremes.
            get { return points.Count == 0 ? AxisRange.Empty() : new AxisRange(MinX, MaxX); }
        }

        public AxisRange YRange
        {
            // MinY is NaN only when no y value is finite, and then the range is empty.
            get { return float.IsNaN(MinY) ? AxisRange.Empty() : new AxisRange(MinY, MaxY); }
        }

        public PointF MedianPoint
        {
            // This is the middle point by index, not by value: both 5 and 4 points give index 2.
            // It is returned in shown coordinates.
            get { return points.Count == 0 ? PointF.Empty : GetPoint(points.Count / 2); }
        }

        public AxisRange GetYRange(AxisRange xRange)
        {
            // Starts empty and merges each finite y whose shown x lies within xRange through
            // Union; when no point qualifies, the result stays empty.
            AxisRange result = AxisRange.Empty();
            for (int i = 0; i < points.Count; i++)
            {
                PointF p = GetPoint(i);
                if (p.X < xRange.Min || p.X > xRange.Max || float.IsNaN(p.Y) || float.IsInfinity(p.Y)) continue;
                result = result.Union(new AxisRange(p.Y, p.Y));
            }
            return result;
        }

        public int CompareTo(object obj)
        {
            GraphLine other = obj as GraphLine;
            // Lines compare by Order. A null or non-GraphLine argument returns 1, so this line
            // sorts after it.
            return other == null ? 1 : order.CompareTo(other.order);
        }
        #endregion

        #region Drawing
        /// <summary>
        /// Draws the line into the plot area of its graph.
        /// </summary>
        public void Draw(Graphics g, RectangleF graphArea)
        {
            if (owner == null) return;
            // The alternate-axis flags select the secondary side for x, for y, or for both when
            // the owner builds the transform.
            using (Matrix m = owner.GetTransform(graphArea, useAltX ? AxisSide.Secondary : AxisSide.Primary, useAltY ? AxisSide.Secondary : AxisSide.Primary))
            {
                // When the owner gives no transform, nothing is drawn.
                if (m == null) return;
                Axis x = useAltX ? owner.AltXAxis : owner.XAxis;
                // The chosen X axis's Min and Max limit which points are drawn.
                Draw(g, m, x.Min, x.Max, float.NaN);
            }
        }

        /// <summary>
        /// Draws the points whose shown x lies in [left, right] through the transform m (data to
        /// device). Fill runs to FillBaseline, bars from BarsBaseline; a NaN y breaks the line.
        /// </summary>
        public void Draw(Graphics g, Matrix m, float left, float right, float bottom)
        {
            if (!visible || points.Count == 0) return;
            // left and right may come in either order; lo and hi put them in order.
            float lo = Math.Min(left, right), hi = Math.Max(left, right);
            List<PointF> shown = new List<PointF>();
            for (int i = 0; i < points.Count; i++)
            {
                PointF p = GetPoint(i);
                // The swap happens before the range test, so in transposed mode points are kept by
                // their stored y.
                if (transposed) p = new PointF(p.Y, p.X);
                if (p.X >= lo && p.X <= hi) shown.Add(p);
            }
            if (shown.Count == 0) return;
            // Untransposed points are re-sorted by shown x, because elevation mode reverses key
            // order. Transposed points keep key order so the line follows the rows.
            if (!transposed) shown.Sort((a, b) => a.X.CompareTo(b.X));

            // Bars are painted first, so fill, lines and markers appear over them.
            if (barsVisible)
                DrawBars(g, m, shown);
            foreach (List<PointF> run in Runs(shown))
            {
                // A run of one point gets no fill and no line; only its bar and marker can show.
                if (fillVisible && run.Count > 1)
                {
                    // The polygon drops to the baseline under the first point and again under the
                    // last. A run (0,5), (1,7) with baseline 0 gives (0,0), (0,5), (1,7), (1,0).
                    PointF[] poly = new PointF[run.Count + 2];
                    poly[0] = new PointF(run[0].X, fillBaseline);
                    run.CopyTo(poly, 1);
                    poly[poly.Length - 1] = new PointF(run[run.Count - 1].X, fillBaseline);
                    // The baseline is in data units, so it is transformed together with the
                    // points, in place.
                    m.TransformPoints(poly);
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(fillAlpha, fillColor)))
                        g.FillPolygon(b, poly);
                }
                if (lineVisible && run.Count > 1)
                {
                    // Steps adds one corner point between each pair, so a stepped run has 2n - 1
                    // points.
                    PointF[] line = SquareLines ? Steps(run) : run.ToArray();
                    m.TransformPoints(line);
                    using (Pen pen = new Pen(lineColor, lineWidth) { DashStyle = lineStyle })
                        g.DrawLines(pen, line);
                }
            }
            // Markers are painted last, over bars, fills and lines.
            if (pointsVisible)
                DrawPoints(g, m, shown);
        }

        /// <summary>
        /// Splits the points at NaN or infinite y values.
        /// </summary>
        private static IEnumerable<List<PointF>> Runs(List<PointF> pts)
        {
            // A non-finite y ends the current run and is dropped. Repeated bad values yield no
            // empty runs: y values 1, NaN, 2, 3 give the runs [1] and [2, 3].
            List<PointF> run = new List<PointF>();
            foreach (PointF p in pts)
            {
                if (float.IsNaN(p.Y) || float.IsInfinity(p.Y))
                {
                    if (run.Count > 0) yield return run;
                    // A fresh list is started because the list just yielded now belongs to the
                    // caller.
                    run = new List<PointF>();
                }
                else run.Add(p);
            }
            if (run.Count > 0) yield return run;
        }

        private static PointF[] Steps(List<PointF> run)
        {
            List<PointF> steps = new List<PointF>();
            for (int i = 0; i < run.Count; i++)
            {
                // Each step goes across at the previous y, then up or down to the new y. The run
                // (0,1), (2,3), (5,4) becomes (0,1), (2,1), (2,3), (5,3), (5,4).
                if (i > 0) steps.Add(new PointF(run[i].X, run[i - 1].Y));
                steps.Add(run[i]);
            }
            return steps.ToArray();
        }

        private void DrawBars(Graphics g, Matrix m, List<PointF> pts)
        {
            // "Left" bars start at x, "Right" bars end at x, and all others are centred on x. With
            // width 2 and x 10, a centred bar spans 9 to 11.
            float shift = barsAlignment == "Left" ? 0f : barsAlignment == "Right" ? -barsWidth : -barsWidth / 2f;
            using (SolidBrush b = new SolidBrush(Color.FromArgb(barsAlpha, barsColor)))
            {
                foreach (PointF p in pts)
                {
                    if (float.IsNaN(p.Y) || float.IsInfinity(p.Y)) continue;
                    // The two opposite corners are in data units: the bar runs from BarsBaseline
                    // up or down to y, and from the shifted x across one bar width.
                    PointF[] c = { new PointF(p.X + shift, barsBaseline), new PointF(p.X + shift + barsWidth, p.Y) };
                    m.TransformPoints(c);
                    // The transform can flip either axis, and device y grows downward, so Min and
                    // Max order the corners; this keeps the rectangle's width and height
                    // non-negative.
                    g.FillRectangle(b, RectangleF.FromLTRB(Math.Min(c[0].X, c[1].X), Math.Min(c[0].Y, c[1].Y), Math.Max(c[0].X, c[1].X), Math.Max(c[0].Y, c[1].Y)));
                }
            }
        }

        private void DrawPoints(Graphics g, Matrix m, List<PointF> pts)
        {
            // r is the marker's half-size in device pixels: PointsSize 2 gives r 3, which is a
            // 6-pixel marker.
            float r = pointsSize + 1f;
            using (SolidBrush fill = new SolidBrush(pointsFillColor))
            using (Pen pen = new Pen(pointsLineColor))
            {
                foreach (PointF p in pts)
                {
                    if (float.IsNaN(p.Y) || float.IsInfinity(p.Y)) continue;
                    PointF[] c = { p };
                    m.TransformPoints(c);
                    DrawShape(g, fill, pen, pointsShape, c[0], r);
                }
            }
        }

        /// <summary>
        /// Each shape is centred on c with a half-extent of r. It is filled first and outlined
        /// second, so the outline stays visible. Square and any other shape value fall through to
        /// the default box.
        /// </summary>
        internal static void DrawShape(Graphics g, Brush fill, Pen pen, ShapeType shape, PointF c, float r)
        {
            switch (shape)
            {
                case ShapeType.Circle:
                    g.FillEllipse(fill, c.X - r, c.Y - r, 2 * r, 2 * r);
                    g.DrawEllipse(pen, c.X - r, c.Y - r, 2 * r, 2 * r);
                    break;
                case ShapeType.Triangle:
                    // The apex is at c.Y - r, which is the top on screen since device y grows
                    // downward; the base lies along c.Y + r.
                    PointF[] t = { new PointF(c.X, c.Y - r), new PointF(c.X + r, c.Y + r), new PointF(c.X - r, c.Y + r) };
                    g.FillPolygon(fill, t);
                    g.DrawPolygon(pen, t);
                    break;
                case ShapeType.Diamond:
                    PointF[] d = { new PointF(c.X, c.Y - r), new PointF(c.X + r, c.Y), new PointF(c.X, c.Y + r), new PointF(c.X - r, c.Y) };
                    g.FillPolygon(fill, d);
                    g.DrawPolygon(pen, d);
                    break;
                default:
                    g.FillRectangle(fill, c.X - r, c.Y - r, 2 * r, 2 * r);
                    g.DrawRectangle(pen, c.X - r, c.Y - r, 2 * r, 2 * r);
                    break;
            }
        }

        /// <summary>
        /// A short sample of the line's look, for legends.
        /// </summary>
        public void DrawLegendSample(Graphics graphics, RectangleF bounds)
        {
            // Everything in the sample is centred on the vertical middle of bounds, and the fill
            // covers only the lower half.
            float y = bounds.Top + bounds.Height / 2f;
            if (fillVisible)
                using (SolidBrush b = new SolidBrush(Color.FromArgb(fillAlpha, fillColor)))
                    graphics.FillRectangle(b, bounds.Left, y, bounds.Width, bounds.Bottom - y);
            if (lineVisible)
                using (Pen pen = new Pen(lineColor, lineWidth) { DashStyle = lineStyle })
                    graphics.DrawLine(pen, bounds.Left, y, bounds.Right, y);
            if (pointsVisible)
                using (SolidBrush fill = new SolidBrush(pointsFillColor))
                using (Pen pen = new Pen(pointsLineColor))
                    DrawShape(graphics, fill, pen, pointsShape, new PointF(bounds.Left + bounds.Width / 2f, y), Math.Min(pointsSize + 1f, bounds.Height / 2f));
        }
        #endregion

        public override string ToString()
        {
            // The text form is the line's Name, which is empty by default.
            return name;
        }
    }
}
