/*
 * An owner-drawn drop-down list offering four shape types, painting each item as its shape rather
 * than as text. The constructor fills the items and selects the first. OnMeasureItem and
 * OnDrawItem each build the item's path from its shape type and the current shape size. The
 * setters invalidate the control, so a change to the size affects both sizing and drawing, and a
 * change to a color affects drawing. Outline and fill colors start as the fore color.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Controls {
    public class ShapeComboBox : ComboBox {
        private Color outlineColor;
        private Color fillColor;
        private float shapeSize;

        public ShapeComboBox() {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Items must exist before SelectedIndex is set to 0, which throws on an empty list.
            PopulateShapes();

            DropDownStyle = ComboBoxStyle.DropDownList;
            // OwnerDrawVariable makes WinForms call OnMeasureItem for each item, so each shape can
            // get its own height and width.
            DrawMode = DrawMode.OwnerDrawVariable;
            this.SelectedIndex = 0;

            outlineColor = this.ForeColor;
            fillColor = this.ForeColor;
            shapeSize = 2;
        }

        private void PopulateShapes() {
            Items.Clear();
            Items.Add(Fennoro.Log.Graph.Rendering.Shapes.ShapeType.Square);
            Items.Add(Fennoro.Log.Graph.Rendering.Shapes.ShapeType.Triangle);
            Items.Add(Fennoro.Log.Graph.Rendering.Shapes.ShapeType.Diamond);
            Items.Add(Fennoro.Log.Graph.Rendering.Shapes.ShapeType.Circle);
        }

        public Color GetOutlineColor() {
            return outlineColor;
        }

        public void SetOutlineColor(Color value) {
            if (value!= outlineColor) {
                outlineColor = value;
                this.Invalidate();
            }
        }

        public Color GetFillColor() {
            return fillColor;
        }

        public void SetFillColor(Color value) {
            if (value!= fillColor) {
                fillColor = value;
                this.Invalidate();
            }
        }

        public float GetShapeSize() {
            return shapeSize;
        }

        public void SetShapeSize(float value) {
            // Negative sizes throw and zero is allowed; an unchanged value skips the repaint.
            if (value < 0) {
                throw new ArgumentOutOfRangeException();
            }
            if (value!= shapeSize) {
                shapeSize = value;
                this.Invalidate();
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e) {
            // Indexes outside the list are ignored, leaving the default item size.
            if (e.Index < 0 || e.Index>= Items.Count) {
                return;
            }

            // Padding is a fifth of the value derived from the graphics and font, truncated to an
            // int: a value of 13 gives 2.
            int padding = (int)(0.2f * 
                          BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BJNOIDODBNAJDGFENKDLDEAFONHDGJEDBNBB(e.Graphics, this.Font));
            RectangleF bounds = 
                BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.OOHGJHKMOGPLNKLAPLKFLEMKNFMLPHAHFOFP(
                        (Fennoro.Log.Graph.Rendering.Shapes.ShapeType) Items[e.Index],
                        shapeSize)
                        .GetBounds();
            // The row is never shorter than that same value. For example, 10x10 shape bounds with
            // a value of 13 become 13 tall, and after inflating by 2 on each side they become 14
            // wide and 17 tall.
            bounds.Height = Math.Max(
                    bounds.Height,
                    BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BJNOIDODBNAJDGFENKDLDEAFONHDGJEDBNBB(e.Graphics, this.Font));
            bounds.Inflate(padding, padding);
            e.ItemHeight = (int) bounds.Height;
            e.ItemWidth = (int) bounds.Width;
        }

        protected override void OnDrawItem(DrawItemEventArgs e) {
            if (e.Index < 0 || e.Index >= Items.Count) {
                return;
            }

            Graphics graphics = e.Graphics;
            // The container isolates the clip and smoothing changes below; EndContainer restores
            // the shared Graphics to its earlier state.
            System.Drawing.Drawing2D.GraphicsContainer container = graphics.BeginContainer();
            GraphicsPath path = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.OOHGJHKMOGPLNKLAPLKFLEMKNFMLPHAHFOFP(
                    (Fennoro.Log.Graph.Rendering.Shapes.ShapeType) Items[e.Index],
                    shapeSize);

            int padding = (int)(0.2f * 
                          BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BJNOIDODBNAJDGFENKDLDEAFONHDGJEDBNBB(graphics, this.Font));
            Color fill, outline, background;
            // A row whose back color differs from the control's (typically the selected row) is
            // drawn inverted, with the shape in the control's back color on the row color.
            if (this.Enabled && e.BackColor!= this.BackColor) {
                outline = fill = this.BackColor;
                background = e.BackColor;
            } else {
                outline = outlineColor;
                fill = fillColor;
                // Disabled controls paint a Control-colored background behind the configured
                // colors.
                background = this.Enabled ? e.BackColor : SystemColors.Control;
            }

            graphics.FillRectangle(new SolidBrush(background), e.Bounds);
            Rectangle clip = e.Bounds;
            // The clip shrinks by the padding on every side, so the shape cannot paint into the
            // row's margin.
            clip.Inflate(-padding, -padding);
            graphics.Clip = new Region(clip);

            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Moves the path's origin to the row's center. For example, bounds at (0, 20) sized
            // 100x17 shift it by (50, 28.5).
            path.Transform(
                new Matrix(
                        1, 0, 0, 1,
                        e.Bounds.X + e.Bounds.Width / 2.0f,
                        e.Bounds.Y + e.Bounds.Height / 2.0f));
            // The outline is drawn first, so the fill then covers the inner half of the pen
            // stroke.
            graphics.DrawPath(new Pen(outline), path);
            graphics.FillPath(new SolidBrush(fill), path);

            graphics.EndContainer(container);
        }
    }
}
