// Stand-in for the few WPF types (PresentationCore/PresentationFramework) the soil classification chart uses.
// Mono has no WPF, and GARRARIX.Program loads every referenced assembly at start, so the program is compiled
// against this stand-in instead: a canvas of rectangular child elements placed with Canvas.SetLeft/SetTop and
// hit tested topmost first. Point, Rect, Matrix and DependencyObject come from WindowsBase, which Mono has.
namespace System.Windows
{
    using System.Windows.Media;

    public class UIElement : Visual
    {
        internal double CanvasLeft;

        internal double CanvasTop;
    }

    public class FrameworkElement : UIElement
    {
        public double Width { get; set; } = double.NaN;

        public double Height { get; set; } = double.NaN;

        public object Tag { get; set; }

        /// <summary>
        /// Does nothing in this stub; WPF runs a measure and arrange pass here.
        /// </summary>
        public void UpdateLayout()
        {
        }
    }
}

namespace System.Windows.Controls
{
    using System.Collections.Generic;
    using System.Windows.Media;

    public class Canvas : Panel
    {
        public static void SetLeft(UIElement element, double left)
        {
            element.CanvasLeft = left;
        }

        public static void SetTop(UIElement element, double top)
        {
            element.CanvasTop = top;
        }

        internal override bool Contains(Visual child, Point point)
        {
            FrameworkElement element = child as FrameworkElement;
            return element != null && new Rect(element.CanvasLeft, element.CanvasTop, element.Width, element.Height).Contains(point);
        }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        /// <summary>
        /// A plain Panel here never reports a child as hit, so only Canvas children can be found;
        /// in WPF, children of any panel are hit tested.
        /// </summary>
        internal virtual bool Contains(Visual child, Point point)
        {
            return false;
        }

        internal override IEnumerable<Visual> HitChildren(Point point)
        {
            for (int i = this.Children.Count - 1; i >= 0; i--)
            {
                if (this.Contains(this.Children[i], point))
                {
                    yield return this.Children[i];
                }
            }
        }
    }
}

namespace System.Windows.Media
{
    using System.Collections.Generic;

    public class Visual : DependencyObject
    {
        internal virtual IEnumerable<Visual> HitChildren(Point point)
        {
            yield break;
        }
    }

    public abstract class GeneralTransform
    {
        public abstract Point Transform(Point point);
    }

    public class MatrixTransform : GeneralTransform
    {
        private readonly Matrix matrix;

        public MatrixTransform(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        {
            this.matrix = new Matrix(m11, m12, m21, m22, offsetX, offsetY);
        }

        public override Point Transform(Point point)
        {
            return this.matrix.Transform(point);
        }
    }

    public enum HitTestFilterBehavior
    {
        ContinueSkipSelfAndChildren = 0,
        ContinueSkipChildren = 2,
        ContinueSkipSelf = 4,
        Continue = 6,
        Stop = 8
    }

    public enum HitTestResultBehavior
    {
        Stop,
        Continue
    }

    public delegate HitTestFilterBehavior HitTestFilterCallback(DependencyObject potentialHitTestTarget);

    public delegate HitTestResultBehavior HitTestResultCallback(HitTestResult result);

    public abstract class HitTestParameters
    {
    }

    public class PointHitTestParameters : HitTestParameters
    {
        public PointHitTestParameters(Point point)
        {
            this.HitPoint = point;
        }

        public Point HitPoint { get; }
    }

    public class HitTestResult
    {
        internal HitTestResult(DependencyObject visualHit)
        {
            this.VisualHit = visualHit;
        }

        public DependencyObject VisualHit { get; }
    }

    public static class VisualTreeHelper
    {
        // Walks the children under the point topmost first, depth first, as WPF reports hits.
        public static void HitTest(Visual reference, HitTestFilterCallback filterCallback, HitTestResultCallback resultCallback, HitTestParameters hitTestParameters)
        {
            // Only PointHitTestParameters are accepted: other parameters fail the cast with
            // InvalidCastException, unlike WPF, which also takes geometry parameters. The
            // reference visual itself is never reported, only its descendants.
            Visit(reference, filterCallback, resultCallback, ((PointHitTestParameters)hitTestParameters).HitPoint);
        }

        private static bool Visit(Visual visual, HitTestFilterCallback filterCallback, HitTestResultCallback resultCallback, Point point)
        {
            foreach (Visual child in visual.HitChildren(point))
            {
                HitTestFilterBehavior filter = filterCallback == null ? HitTestFilterBehavior.Continue : filterCallback(child);
                if (filter == HitTestFilterBehavior.Stop)
                {
                    return false;
                }
                if ((filter & HitTestFilterBehavior.ContinueSkipSelf) != 0 && !Visit(child, filterCallback, resultCallback, point))
                {
                    return false;
                }
                if ((filter & HitTestFilterBehavior.ContinueSkipChildren) != 0 && resultCallback(new HitTestResult(child)) == HitTestResultBehavior.Stop)
                {
                    return false;
                }
            }
            return true;
        }
    }
}

namespace System.Windows.Media.Animation
{
}
