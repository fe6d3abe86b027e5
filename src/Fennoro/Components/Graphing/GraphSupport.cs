using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// The obfuscated string table under the names the graph files call it by.
    /// </summary>
    public sealed class StringTable
    {
        public static readonly StringTable Default = new StringTable();

        public static string Get(int id)
        {
            return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);
        }

        public string GetString(int id)
        {
            return Get(id);
        }
    }

    /// <summary>
    /// Named texts of the graph code. Exception texts are their resource names; the number
    /// format pieces are the .NET custom format characters the axis builds label formats from.
    /// </summary>
    internal static class SR
    {
        public const string MarginMustBePositive = "MarginMustBePositive";
        public const string MemberNotSupported = "MemberNotSupported";
        public const string PrecisionNotBetWeen = "Precision";
        public const string NotBetweenALAnOrAUR = "NotBetween {0} {1}";
        public const string AxisFormatBase = "0";
        public const string AxisFormatFraction = ".";
        public const string AxisFormatDigit = "0";
        public const string AxisExponentSuffix = "";
        public const string ElevationTitleWithUnits = "Elevation (";
    }

    /// <summary>
    /// Keyed texts; a key stands for its own text here.
    /// </summary>
    internal static class Locale
    {
        public static string GetString(string key)
        {
            return key;
        }
    }

    /// <summary>
    /// Set while a long operation runs, so hover feedback is held back.
    /// </summary>
    public static class BusyIndicator
    {
        private static int count;

        public static void Begin()
        {
            System.Threading.Interlocked.Increment(ref count);
        }

        public static void End()
        {
            if (System.Threading.Interlocked.Decrement(ref count) < 0)
                System.Threading.Interlocked.Exchange(ref count, 0);
        }

        public static bool IsBusy()
        {
            return count > 0;
        }
    }

    /// <summary>
    /// Font metric the graph margins are measured in.
    /// </summary>
    public static class GraphicsExtensions
    {
        /// <summary>
        /// Half the height of a lower-case x, taken as half the font's em height: a quarter of
        /// its line height in the page units of the Graphics.
        /// </summary>
        public static float GetHalfXHeight(this Graphics g, Font font)
        {
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, font) / 4f;
        }
    }

    internal static class Graph_Tools
    {
        /// <summary>
        /// The region of the polygon through the points, mapped by the transform.
        /// </summary>
        public static Region createRegion(Matrix transform, params PointF[] points)
        {
            PointF[] p = (PointF[])points.Clone();
            transform.TransformPoints(p);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddPolygon(p);
                return new Region(path);
            }
        }
    }

    /// <summary>
    /// The title of an axis: kept free of line breaks and tabs, limited in length, measured and
    /// drawn with a given StringFormat.
    /// </summary>
    public class Label
    {
        public const int MaxLength = 128;

        public string Title { get; set; }

        /// <summary>
        /// Vertical titles read bottom to top (rotated), so they sit at an offset from the axis.
        /// </summary>
        public bool BackfaceText { get; set; }

        public static string LimitLength(string text)
        {
            if (text == null) return "";
            return text.Length <= MaxLength ? text : text.Substring(0, MaxLength);
        }

        public static string RemoveBadCharacters(string text)
        {
            if (text == null) return "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
            foreach (char c in text)
                sb.Append(char.IsControl(c) ? ' ' : c);
            return sb.ToString();
        }

        public SizeF GetSizeF(Graphics g, Font font, StringFormat format)
        {
            if (string.IsNullOrEmpty(Title)) return SizeF.Empty;
            return format == null ? g.MeasureString(Title, font) : g.MeasureString(Title, font, new PointF(0, 0), format);
        }

        public float GetBackfaceOffset(Graphics g, Font font)
        {
            return BackfaceText ? BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, font) : 0f;
        }

        public void Draw(Graphics g, Font font, Brush brush, PointF corner, StringFormat format)
        {
            if (string.IsNullOrEmpty(Title)) return;
            if (format == null) g.DrawString(Title, font, brush, corner);
            else g.DrawString(Title, font, brush, corner, format);
        }
    }

    /// <summary>
    /// An event raised while graph events were suspended, kept with its arguments for later.
    /// </summary>
    public class DelegateArgsPair
    {
        private readonly Delegate handler;
        private readonly object[] args;

        public DelegateArgsPair(Delegate handler, object[] args)
        {
            this.handler = handler;
            this.args = args;
        }

        public void Fire()
        {
            handler.DynamicInvoke(args);
        }
    }

    /// <summary>
    /// The right-click menu of a graph.
    /// </summary>
    public class GraphContextMenuStrip : ContextMenuStrip
    {
    }

    /// <summary>
    /// An annotation that takes the mouse while it is being moved on the graph.
    /// </summary>
    public interface IGraphAnnotationMouseCaptureHandler
    {
        bool HandleMouseMove(MouseEventArgs e);
    }

    namespace Verifiers
    {
        /// <summary>
        /// Checks an axis range: low end first, a usable span, finite ends.
        /// </summary>
        public class OrientationVerifier
        {
            private float min;
            private float max;

            private OrientationVerifier(float min, float max)
            {
                this.min = min;
                this.max = max;
            }

            public static OrientationVerifier Create(Axis axis)
            {
                return axis == null ? new OrientationVerifier(float.NaN, float.NaN) : new OrientationVerifier(axis.Min, axis.Max);
            }

            /// <summary>
            /// The range as autoscaling leaves it: ordered, and a single value opened up.
            /// </summary>
            public OrientationVerifier ComputeAutoScale()
            {
                MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA r = new MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(min, max).Normalized();
                return new OrientationVerifier(r.Min, r.Max);
            }

            public OrientationVerifier VerifyOrientation()
            {
                return min <= max ? this : new OrientationVerifier(max, min);
            }

            /// <summary>
            /// Writes the range back; ends that are not finite fall back to the axis defaults.
            /// </summary>
            public void VerifyBounds(Axis axis)
            {
                if (axis == null) return;
                float lo = min, hi = max;
                if (float.IsNaN(lo) || float.IsInfinity(lo) || float.IsNaN(hi) || float.IsInfinity(hi))
                {
                    lo = Axis.DefaultMin;
                    hi = Axis.DefaultMax;
                }
                axis.Min = lo;
                axis.Max = hi;
                axis.AdjustForMinRange();
            }
        }
    }

    namespace GraphOverlays
    {
        /// <summary>
        /// An overlay drawn on a graph that follows the mouse over it.
        /// </summary>
        public abstract class InteractiveOverlay
        {
            public abstract void HandleMouseMove(MouseEventArgs e);
        }
    }
}

namespace FennoroUI.Dragging
{
    /// <summary>
    /// Follows a left-button drag on a control and reports how far the mouse has moved from
    /// where it was pressed.
    /// </summary>
    public class DragHandler
    {
        private readonly Control control;
        private Point start;
        private bool pressed;

        public DragHandler(Control control)
        {
            this.control = control;
            control.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) { pressed = true; start = e.Location; Offset = Size.Empty; } };
            control.MouseMove += (s, e) => { if (pressed) SetOffset(new Size(e.X - start.X, e.Y - start.Y)); };
            control.MouseUp += (s, e) => { if (pressed) { pressed = false; SetOffset(Size.Empty); } };
        }

        public Size Offset { get; private set; }

        public bool IsDragging
        {
            get { return pressed; }
        }

        public event EventHandler DragOffsetsChanged;

        private void SetOffset(Size offset)
        {
            if (offset == Offset) return;
            Offset = offset;
            if (DragOffsetsChanged != null) DragOffsetsChanged(control, EventArgs.Empty);
        }
    }
}
