/*
 * Classifies a cone penetration reading as a soil type by finding where it falls on a drawn chart.
 * Initialize checks the axis ranges, stores the canvas and builds a transform from chart units to
 * canvas pixels. It can run only once per instance. GetSoilType then maps a reading through that
 * transform, moves the point just inside the canvas edges and hit-tests the canvas. The soil type
 * is read from the Tag of the element that is hit.
 */
namespace SoilClassification
{
    using Fennoro.Log.Data.Cpt;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using ISoilTypeChart = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilClassificationChart;

    public class SoilTypeChart : ISoilTypeChart
    {
        /// <summary>
        /// Set by the first Initialize call, so any later call throws instead of rebinding to
        /// another canvas or range.
        /// </summary>
        private bool initialized;

        private Canvas canvas;

        private double minConeResistance;

        private double maxConeResistance;

        private double maxFrictionRatio;

        private double minFrictionRatio;

        private GeneralTransform chartTransform;

        private double minPointX;

        private double maxPointX;

        private double minPointY;

        private double maxPointY;

        public void Initialize(Canvas canvas, double minConeResistance, double maxConeResistance, double minFrictionRatio, double maxFrictionRatio)
        {
            if (this.initialized)
            {
                throw new InvalidOperationException();
            }
            if (canvas == null)
            {
                throw new ArgumentNullException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(65302));
            }
            // Only reversed ranges are rejected here. Equal bounds pass these checks.
            if (minConeResistance > maxConeResistance)
            {
                throw new ArgumentException();
            }
            if (minFrictionRatio > maxFrictionRatio)
            {
                throw new ArgumentException();
            }
            this.initialized = true;
            this.canvas = canvas;
            this.MinConeResistance = minConeResistance;
            this.MaxConeResistance = maxConeResistance;
            this.MinFrictionRatio = minFrictionRatio;
            this.MaxFrictionRatio = maxFrictionRatio;
            // Updates layout so the chart's child elements are arranged before GetSoilType
            // hit-tests them.
            this.canvas.UpdateLayout();
            this.UpdateTransform();
        }

        public double MinConeResistance
        {
            get
            {
                return this.minConeResistance;
            }
            private set
            {
                this.minConeResistance = value;
            }
        }

        public double MaxConeResistance
        {
            get
            {
                return this.maxConeResistance;
            }
            private set
            {
                this.maxConeResistance = value;
            }
        }

        public double MaxFrictionRatio
        {
            get
            {
                return this.maxFrictionRatio;
            }
            private set
            {
                this.maxFrictionRatio = value;
            }
        }

        public double MinFrictionRatio
        {
            get
            {
                return this.minFrictionRatio;
            }
            private set
            {
                this.minFrictionRatio = value;
            }
        }

        /// <summary>
        /// Maps friction ratio linearly to x, and the natural log of cone resistance to y, over the
        /// canvas's Width and Height. For example, with a width of 400 and friction ratios from 0
        /// to 8, scaleX is 50, so a ratio of 2 lands at x = 100.
        /// </summary>
        private void UpdateTransform()
        {
            double scaleX = this.canvas.Width / (this.MaxFrictionRatio - this.MinFrictionRatio);
            double logMin = Math.Log(this.MinConeResistance);
            double logMax = Math.Log(this.MaxConeResistance);
            // The scale is negative, so higher cone resistance plots nearer the top. With the
            // offset below, the log of the maximum maps to y = 0 and the log of the minimum maps
            // to y = Height.
            double scaleY = 0.0 - this.canvas.Height / (logMax - logMin);
            this.chartTransform = new MatrixTransform(scaleX, 0.0, 0.0, scaleY, (0.0 - this.MinFrictionRatio) * scaleX, (0.0 - logMax) * scaleY);
            // The clamp band is inset by 0.1% of each dimension, so a width of 400 gives x limits
            // of 0.4 and 399.6. Clamped points stay on the canvas and hit an edge region.
            this.minPointX = 0.001 * this.canvas.Width;
            this.maxPointX = this.canvas.Width - this.minPointX;
            this.minPointY = 0.001 * this.canvas.Height;
            this.maxPointY = this.canvas.Height - this.minPointY;
        }

        public CptSoilType GetSoilType(double coneResistance, double frictionRatio)
        {
            HitTestResult r = null;
            // Y uses the log of cone resistance, matching how the transform was built in
            // UpdateTransform.
            Point point = this.chartTransform.Transform(new Point(frictionRatio, Math.Log(coneResistance)));
            if (point.X < this.minPointX)
            {
                point.X = this.minPointX;
            }
            else if (point.X > this.maxPointX)
            {
                point.X = this.maxPointX;
            }
            if (point.Y < this.minPointY)
            {
                point.Y = this.minPointY;
            }
            else if (point.Y > this.maxPointY)
            {
                point.Y = this.maxPointY;
            }
            // The filter keeps walking every visual. The result callback keeps only the first hit
            // and stops, which in WPF is the topmost visual at the point.
            VisualTreeHelper.HitTest(this.canvas, (DependencyObject o) => HitTestFilterBehavior.Continue, delegate (HitTestResult hitTestResult)
            {
                r = hitTestResult;
                return HitTestResultBehavior.Stop;
            }, new PointHitTestParameters(point));
            int result = 0;
            // Returns Invalid when nothing is hit, when the hit visual is not a FrameworkElement,
            // or when its Tag does not parse as an integer.
            if (r == null || r.VisualHit == null || !(r.VisualHit is FrameworkElement) || !int.TryParse(Convert.ToString(((FrameworkElement)r.VisualHit).Tag), out result))
            {
                return CptSoilType.Invalid;
            }
            return (CptSoilType)result;
        }
    }
}
