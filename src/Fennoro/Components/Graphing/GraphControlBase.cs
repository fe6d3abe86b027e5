using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Fennoro.Components.Graphing;
using System.Text.RegularExpressions;

namespace Fennoro.Components.Graphing
{
    public abstract partial class GraphControlBase : Control, IGridHost, IOrienteable
    {
        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:Draw"]/*'/>
        public abstract void Draw(Graphics g, RectangleF targetRectangle, bool antialias);

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:Draw1"]/*'/>
        protected abstract void Draw(Graphics g, Rectangle targetRectangle, Rectangle sourceRectangle);

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="E:AutoScaling"]/*'/>
        public event EventHandler<CancelEventArgs> AutoScaling
        {
            add
            {
                ACGODEEGFOFIECBGEECIAOCFKJMHDFHIOJGL += value;
            }
            remove
            {
                ACGODEEGFOFIECBGEECIAOCFKJMHDFHIOJGL -= value;
            }
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnOrientationChanged"]/*'/>
        protected virtual void OnOrientationChanged()
        {
            // Recommended margins are not updated for a graph inside a StackedLineGraph.
            if (!(Parent is StackedLineGraph))
                UpdateRecommendedMargins();
			if (PMJLNONHGKLMDMFJLDBIMKHNACIMKEOAAHEA != null)
                ProcessEvent(PMJLNONHGKLMDMFJLDBIMKHNACIMKEOAAHEA, this, EventArgs.Empty);
            // The minimum-size notification is raised after the orientation notification.
            OnMinSizeChanged();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnMarginChanged"]/*'/>
        protected virtual void OnMarginChanged()
        {
			if (FLDKKOMNEHMGNHLIAHFPBPDJFJGCDJMMIFLH != null)
                ProcessEvent(FLDKKOMNEHMGNHLIAHFPBPDJFJGCDJMMIFLH, this, EventArgs.Empty);
            OnMinSizeChanged();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnRecommendedMarginChanged"]/*'/>
        protected virtual void OnRecommendedMarginChanged()
        {
			if (KHJFKFFCCDEJIAIKOMKPDGJBBMOLILIMPPGO != null)
                ProcessEvent(KHJFKFFCCDEJIAIKOMKPDGJBBMOLILIMPPGO, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnUsesAutoMarginsChanged"]/*'/>
        protected virtual void OnUsesAutoMarginsChanged()
        {
			if (FLFHFKJOHEMEICCMNNDIMLFEHNGFBHJKMKPN != null)
                ProcessEvent(FLFHFKJOHEMEICCMNNDIMLFEHNGFBHJKMKPN, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnGridColorChanged"]/*'/>
        protected virtual void OnGridColorChanged()
        {
			if (DIOGOMPMMLPNCEOIAIJLGEMDAIDJCKLHMHKN != null)
                ProcessEvent(DIOGOMPMMLPNCEOIAIJLGEMDAIDJCKLHMHKN, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnGridVisibleChanged"]/*'/>
        protected virtual void OnGridVisibleChanged()
        {
			if (HCIGAODMHCFFMJJDKENAGLMOJABPHILIBJOI != null)
                ProcessEvent(HCIGAODMHCFFMJJDKENAGLMOJABPHILIBJOI, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnGridXSpacingChanged"]/*'/>
        protected virtual void OnGridXSpacingChanged()
        {
			if (LIPCBNJPINIOCECBLPIBKCGKHDOLCNMJKJIB != null)
                ProcessEvent(LIPCBNJPINIOCECBLPIBKCGKHDOLCNMJKJIB, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnGridYSpacingChanged"]/*'/>
        protected virtual void OnGridYSpacingChanged()
        {
			if (OPFCGBJPKJOPPHMHPAPMPJNFBDILGBBILGII != null)
                ProcessEvent(OPFCGBJPKJOPPHMHPAPMPJNFBDILGBBILGII, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnGraphBackColorChanged"]/*'/>
        protected virtual void OnGraphBackColorChanged()
        {
			if (CKLAAGBMMNGAAFHCJMGIIAGNIPHOCALIOMCA != null)
                ProcessEvent(CKLAAGBMMNGAAFHCJMGIIAGNIPHOCALIOMCA, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnMouseModeChanged"]/*'/>
        protected virtual void OnMouseModeChanged()
        {
			if (DGKHHNLNGHNAKGOGNODCDBMKKIKGCKIMHDLL != null)
                ProcessEvent(DGKHHNLNGHNAKGOGNODCDBMKKIKGCKIMHDLL, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnMinSizeChanged"]/*'/>
        protected virtual void OnMinSizeChanged()
        {
			if (OAMHAHNIBBBINBPHMPJPJIFOGJADBBCPFJGD != null)
                ProcessEvent(OAMHAHNIBBBINBPHMPJPJIFOGJADBBCPFJGD, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnAutoScaled"]/*'/>
        protected virtual void OnAutoScaled()
        {
			if (HGBFGJGOEODPKOCNIOOEOAMPLPBJJMLIAIGP != null)
                ProcessEvent(HGBFGJGOEODPKOCNIOOEOAMPLPBJJMLIAIGP, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnAutoScaling"]/*'/>
        protected virtual void OnAutoScaling(CancelEventArgs e)
        {
            // While graph events are suspended, the handler runs only after the final resume, so a
            // Cancel it sets is not seen when this method returns.
            if (ACGODEEGFOFIECBGEECIAOCFKJMHDFHIOJGL != null)
                ProcessEvent(ACGODEEGFOFIECBGEECIAOCFKJMHDFHIOJGL, this, e);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:ProcessEvent"]/*'/>
        internal virtual void ProcessEvent(Delegate a, params object[] paramList)
        {
            // While the suspend count is positive, handlers are not called; each call is queued
            // with its arguments and replayed on the final resume. Repeated notifications are
            // queued every time, not merged. DynamicInvoke wraps any exception thrown by a handler
            // in a TargetInvocationException.
            if (OALMGEBDCJOALILFHMCPHNFIEBLKLMEJMLOK <= 0)
                a.DynamicInvoke(paramList);
            else
                LMBKCHJMABNFGKHDHKCKGOEPGDHNNLCOAINI.Add(new DelegateArgsPair(a, paramList));
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:SuspendGraphEvents"]/*'/>
        public virtual void SuspendGraphEvents()
        {
            // Suspensions nest, so each call needs a matching ResumeGraphEvents.
            OALMGEBDCJOALILFHMCPHNFIEBLKLMEJMLOK++;
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:ResumeGraphEvents"]/*'/>
        public void ResumeGraphEvents()
        {
            ResumeGraphEvents(true);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:ResumeGraphEvents1"]/*'/>
        public virtual void ResumeGraphEvents(bool firePropertyChangedEvents)
        {
            // Extra resume calls do nothing, and the count never goes below zero.
            if (!(OALMGEBDCJOALILFHMCPHNFIEBLKLMEJMLOK > 0))
                return;

            // The count is decremented before queued events fire, so events raised by handlers run
            // at once instead of being added to the list being enumerated.
            OALMGEBDCJOALILFHMCPHNFIEBLKLMEJMLOK--;
            if (OALMGEBDCJOALILFHMCPHNFIEBLKLMEJMLOK > 0)
                return;

            if (firePropertyChangedEvents)
            {
                foreach (DelegateArgsPair pair in LMBKCHJMABNFGKHDHKCKGOEPGDHNNLCOAINI)
                    pair.Fire();
            }

            // The queue is cleared even when firePropertyChangedEvents is false, so those
            // notifications are dropped, not kept for later.
            LMBKCHJMABNFGKHDHKCKGOEPGDHNNLCOAINI.Clear();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnParentChanged"]/*'/>
        protected override void OnParentChanged(EventArgs e)
        {
            // When a SingleLineGraph is placed inside a StackedLineGraph, queued events fire and
            // the count is forced to zero. Any suspensions still open are discarded, and later
            // resume calls for them do nothing.
            if (this is SingleLineGraph && Parent is StackedLineGraph)
            {
                if (OALMGEBDCJOALILFHMCPHNFIEBLKLMEJMLOK > 0)
                {
                    foreach (DelegateArgsPair pair in LMBKCHJMABNFGKHDHKCKGOEPGDHNNLCOAINI)
                        pair.Fire();
                    LMBKCHJMABNFGKHDHKCKGOEPGDHNNLCOAINI.Clear();
                }

                OALMGEBDCJOALILFHMCPHNFIEBLKLMEJMLOK = 0;
            }

            base.OnParentChanged(e);
        }

        // Helper Functions

        protected void SetRecommendedMargin(float value)
        {
            // Negative margins are rejected before any state changes.
            if (value < 0)
                throw new ArgumentOutOfRangeException(Locale.GetString("T0003"), value, Locale.GetString("ArgumentOutOfRangeException_NonNegativeValueRequired"));
            ADHMEELGHJNABAJOOHFOJFLPNOFLKOEEALKE = value;
            // Margin follows the recommended value only while this flag is set. Otherwise the
            // recommendation is stored and announced but not applied.
            if (CDLBJOFJLDPHKJNDNMDPBKOPJOMIJOJJPGPG)
                Margin = ADHMEELGHJNABAJOOHFOJFLPNOFLKOEEALKE;
            // Raised after Margin is assigned, so handlers see the updated value.
            OnRecommendedMarginChanged();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:AutoScale"]/*'/>
        public virtual void AutoScale()
        {
            // Both axes go through the same steps: create a verifier from the axis, take the
            // verifier returned by ComputeAutoScale, then apply it with VerifyBounds. X is always
            // done before Y.
            Verifiers.OrientationVerifier sr = Verifiers.OrientationVerifier.Create(XAxis);
            sr = sr.ComputeAutoScale();
            sr.VerifyBounds(XAxis);

            sr = Verifiers.OrientationVerifier.Create(YAxis);
            sr = sr.ComputeAutoScale();
            sr.VerifyBounds(YAxis);

            // AutoScaled is raised once, after both axes are done.
            OnAutoScaled();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:VerifyScaleOrientation"]/*'/>
        protected void VerifyScaleOrientation(Axis a)
        {
            Verifiers.OrientationVerifier sr = Verifiers.OrientationVerifier.Create(a);
            sr = sr.VerifyOrientation();
            sr.VerifyBounds(a);
        }

        private int ComputeInsertionIndex(double a)
        {
            Regex r = new Regex("([A-Za-z]+([0-9]*)|([0-9]+))([A-Za-z]*([0-9]*)|([0-9]+))");
            Match m = r.Match(a.ToString());
            int lgc = 0;
            string lg = "";
            string gl = "";
            int decPlaces = 0;

            if (m.Groups[2].Success)
            {
                lg = m.Groups[2].Value;
                gl = m.Groups[4].Value;
                decPlaces = m.Groups[3].Length;
            }
            else
                if (m.Groups[5].Success)
            {
                lg = m.Groups[5].Value;
                decPlaces = m.Groups[6].Length;
            }
            else
                if (m.Groups[7].Success)
                gl = m.Groups[7].Value;

            if ("e" == lg && "0" == gl)
            {
                return 0;
            }

            if ("E" == gl)
                lgc = decPlaces;
            else
                lgc = -(gl.Length);

            if (m.Groups[8].Success)
                lgc += int.Parse(m.Groups[9].Value);

            return lgc;
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:DrawSourceControlView"]/*'/>
        public void Draw(Graphics g, RectangleF targetRectangle)
        {
            Draw(g, targetRectangle, true);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:AddPoints"]/*'/>
        public virtual void AddPoints(float _x, params float[] y)
        {
            GraphLines.AddPoints(_x, y);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:GetMarginPU"]/*'/>
        public virtual float GetMarginPU(Graphics g)
        {
            // Margin is measured in text line heights. For example, a 15.6 px line height with
            // Margin 2 gives 31.2, which is rounded to 31 when the page unit is pixels. Other
            // units keep the fraction.
            float marginPU = TextMeasurer.GetLineHeight(g, Font) * Margin;
            if (GraphicsUnit.Pixel == g.PageUnit)
                marginPU = (float)Math.Round((double)marginPU);
            return marginPU;
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:ClearBalloonTooltip"]/*'/>
        protected void ClearBalloonTooltip()
        {
            // A width of zero or less means no tooltip is on screen.
            if (FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Width <= 0)
                return;

            Graphics g = CreateGraphics();
            g.PageUnit = GraphicsUnit.Pixel;
            // The covered area is restored from the cached image when one exists. Otherwise it is
            // filled with the background brush.
            if (OHJDOMNCBMGAGBFMEGBHBJONABLFNEAOLHGI == null)
                g.FillRectangle(GEIGLGNHLNGFKNAIKOLNEPBJFPKLFBFHPOJM, FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO);
            else
                g.DrawImage(OHJDOMNCBMGAGBFMEGBHBJONABLFNEAOLHGI, FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.X, FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Y, FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO, GraphicsUnit.Pixel);
            // The rectangle is reset so the next draw does not erase an area that has already been
            // restored.
            FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO = new Rectangle(0, 0, 0, 0);
            GFDGKAGBDNLEIBGBALMOIOGMHGFNBHLLMPIL = null;
            g.Dispose();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:DrawBalloonTooltip"]/*'/>
        protected void DrawBalloonTooltip(string tooltip, Point location)
        {
            GFDGKAGBDNLEIBGBALMOIOGMHGFNBHLLMPIL = tooltip;
            MOMFLHLLOEIJEEIIKPNNNNNIEKCFGAJHDNDL = location;

            Graphics dC;
            // With no back buffer, or no earlier tooltip to erase, the balloon is drawn straight
            // to the screen. Otherwise it is drawn into the buffer and only the changed area is
            // copied to the screen, so erasing and redrawing show as one update.
            if (AGJEJMOFOECOHCFMHIHJMEGIKBFJJENGNFFK == null || FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Width <= 0)
            {
                dC = CreateGraphics();
                DrawBalloon(dC);
            }
            else
            {
                dC = Graphics.FromImage(AGJEJMOFOECOHCFMHIHJMEGIKBFJJENGNFFK);
                Rectangle r = DrawBalloon(dC);
                dC.Dispose();
                dC = CreateGraphics();
                dC.DrawImage(AGJEJMOFOECOHCFMHIHJMEGIKBFJJENGNFFK, r.X, r.Y, r, GraphicsUnit.Pixel);
            }

            dC.Dispose();
        }

        private Rectangle DrawBalloon(Graphics g)
        {
            g.PageUnit = GraphicsUnit.Pixel;
            RectangleF ts = TextMeasurer.MeasureText(g, GFDGKAGBDNLEIBGBALMOIOGMHGFNBHLLMPIL, Font);
            Rectangle oldRect = FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO;
            Rectangle newRect = ClientRectangle;
            Size b = new Size(0, 0);
            SolidBrush textBrush = new SolidBrush(SystemColors.InfoText);

            Point currentLocation = MOMFLHLLOEIJEEIIKPNNNNNIEKCFGAJHDNDL;
            // The balloon is placed 16 px right of and below the point, so it does not sit under
            // the pointer.
            currentLocation.Offset(16, 16);

            if (OEGBIFCFFNEPKHEHCHOJBKEHHBIEGLLENOEM == null || !VisualStyleRenderer.IsSupported)
            {
                // Right + Left equals the text width plus twice the left offset, which gives the
                // same padding on both sides. The same applies to the height.
                FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO = new Rectangle(currentLocation.X, currentLocation.Y, (int)(ts.Right + ts.Left), (int)(ts.Bottom + ts.Top));
                // One extra pixel on each side leaves room for the outline.
                FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Inflate(1,1);
            }
            else
            {
                // GetBackgroundExtent grows the text area to include the themed border. The text
                // area gets 2 px extra width and 4 px extra height.
                FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO = OEGBIFCFFNEPKHEHCHOJBKEHHBIEGLLENOEM.GetBackgroundExtent(g, new Rectangle((int)(currentLocation.X + ts.Left), (int)(currentLocation.Y + ts.Top), (int)Math.Round(ts.Width) + 2, (int)Math.Round(ts.Height) + 4));
                // b is the offset from the balloon's corner to where the text starts inside the
                // border.
                b = new Size(currentLocation.X - FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.X + 1, currentLocation.Y - FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Y + 2);
            }

            //shift the tooltip so it fits in the client area
            if (FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Right >= newRect.Right)
            {
                // If the balloon runs past the right edge, it is moved to the left side of the
                // point.
                FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.X -= (KNIJMEPFJPNPHFHFAOGBBFMAFMJFFLPNLIDH + FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Width);
                if (FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.X < 0)
                {
                    // If there is still no room, the balloon is centred across the client area and
                    // moved 8 px down when that still fits.
                    FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.X = (newRect.Width - FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Width) / 2;
                    if (FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Bottom + 8 < newRect.Bottom)
                        FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Y += 8;
                }
            }
            // If the balloon runs past the bottom, it is moved above the point.
            if (FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Bottom >= newRect.Bottom)
                FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Y -= (KNIJMEPFJPNPHFHFAOGBBFMAFMJFFLPNLIDH + FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Height);

            // The old and new areas are joined into one rectangle and erased together. That
            // rectangle is returned, so a single copy covers both.
            if (oldRect.Width > 0)
            {
                Rectangle r = FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO;
                r.Inflate(1,1);
                oldRect = Rectangle.Union(r, oldRect);
                if (OHJDOMNCBMGAGBFMEGBHBJONABLFNEAOLHGI == null)
                    g.FillRectangle(GEIGLGNHLNGFKNAIKOLNEPBJFPKLFBFHPOJM, oldRect);
                else
                    g.DrawImage(OHJDOMNCBMGAGBFMEGBHBJONABLFNEAOLHGI, oldRect, oldRect, GraphicsUnit.Pixel);
            }

            if (OEGBIFCFFNEPKHEHCHOJBKEHHBIEGLLENOEM == null || !VisualStyleRenderer.IsSupported)
            {
                SolidBrush bgBrush = new SolidBrush(SystemColors.Info);
                Pen bgPen = new Pen(SystemColors.InfoText);

                //Fill the tooltip background and write the text
                g.FillRectangle(bgBrush, FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO);
                g.DrawString(GFDGKAGBDNLEIBGBALMOIOGMHGFNBHLLMPIL, Font, textBrush, FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.X + 1, FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Y + 1);

                //Draw an outline around the balloon tooltip
                g.DrawRectangle(bgPen, FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO);
                // DrawRectangle reaches one pixel past the fill on the right and bottom. Growing
                // the stored rectangle makes a later erase cover the outline too.
                FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Inflate(1,1);

                bgPen.Dispose();
                bgBrush.Dispose();
            }
            else
            {
                OEGBIFCFFNEPKHEHCHOJBKEHHBIEGLLENOEM.DrawBackground(g, FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO);
                g.DrawString(GFDGKAGBDNLEIBGBALMOIOGMHGFNBHLLMPIL, Font, textBrush, Point.Add(FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO.Location, b));
            }

            textBrush.Dispose();
            // When there was no earlier tooltip, only the new balloon area needs copying.
            if (oldRect.Width <= 0)
                return FAGPJMFCBEEIJOMIMHCFOHBLAOILICJOLMAO;
            return oldRect;
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnBackColorChanged"]/*'/>
        protected override void OnBackColorChanged(EventArgs e)
        {
            // This brush is used to erase tooltips, so it must match BackColor.
            GEIGLGNHLNGFKNAIKOLNEPBJFPKLFBFHPOJM.Color = BackColor;
            base.OnBackColorChanged(e);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:SuspendPaint"]/*'/>
        public void SuspendPaint()
        {
            // The pending flag is cleared so that only requests made during this suspension count.
            MHBHFGINLEAOBJLEDHKKCCGEMFOEIPGAGEFJ = true;
            GFMDLBBJFIGKJFLIIPDBOGPEACIKBNBECDEH = false;
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:ResumePaint"]/*'/>
        public void ResumePaint(bool force)
        {
            MHBHFGINLEAOBJLEDHKKCCGEMFOEIPGAGEFJ = false;
            // A repaint is requested only when one was recorded during suspension and force is
            // true. With force false, the recorded request is dropped.
            if (GFMDLBBJFIGKJFLIIPDBOGPEACIKBNBECDEH && force)
                Invalidate();
            GFMDLBBJFIGKJFLIIPDBOGPEACIKBNBECDEH = false;
        }

        /// <summary>
        /// Left empty so Windows Forms does not erase the background before painting. The drawing
        /// code must therefore cover the whole client area itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
