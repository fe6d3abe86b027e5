using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace DisplayLogControls
{
    /// <summary>
    /// ImageFileControl shows the name of an image file next to a CheckBox in the corner
    /// and allows the user to select one single image at a time.
    /// 
    /// A context menu lets the user request editing, analyzing, removing or deleting the image.
    /// </summary>
    public class ImageFileControl : UserControl
    {
        /// <summary>
        /// The control's static "natural" size
        /// </summary>
        private const int NaturalWidth = 200, NaturalHeight = 40;
        /// <summary>
        /// Shared by every instance and created once in the static constructor, so paint code can
        /// rely on it never being null.
        /// </summary>
        public static readonly Font FileNameFont;
        private CheckBox selectCheckBox;
        private string filePath;
        private DateTime lastModified;
        /// <summary>
        /// Measured once in the constructor and reused on every paint to centre the file name
        /// vertically.
        /// </summary>
        private readonly float textHeight;
        private string selectedFilePath;
        private EventHandler<ImageFileEventArgs> editImageRequested;
        private EventHandler<ImageFileEventArgs> analyzeImageRequested;
        private EventHandler<ImageFileEventArgs> removeImageRequested;
        private EventHandler<ImageFileEventArgs> deleteImageRequested;
        private IContainer components;

        /// <summary>
        /// Runs before any instance exists, so the font is ready when the constructor measures text
        /// height.
        /// </summary>
        static ImageFileControl()
        {
            ImageFileControl.FileNameFont = new Font(FontFamily.GenericSansSerif, 8.0f);
        }

        /// <summary>
        /// This is a convenience method to get the checked state of the internal CheckBox
        /// </summary>
        public bool IsChecked()
        {
            return this.selectCheckBox.Checked;
        }

        /// <returns>The control's static "natural" size</returns>
        public static int GetNaturalWidth()
        {
            return ImageFileControl.NaturalWidth;
        }

        public static int GetNaturalHeight()
        {
            return ImageFileControl.NaturalHeight;
        }
        #region Properties
        /// <summary>
        /// Returns the filepath of the diplayed image
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.filePath;
            }
            private set
            {
                this.filePath = value;
            }
        }

        /// <summary>
        /// Gets the image's time when last modified
        /// </summary>
        public DateTime GetLastModified()
        {
            return this.lastModified;
        }

        /// <summary>
        /// Sets the image's time when last modified
        /// </summary>
        public void SetLastModified(DateTime value)
        {
            this.lastModified = value;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs the control for the specified image file and its time when last modified
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="lastModified"></param>
        public ImageFileControl(
          string filePath, DateTime lastModified)
        {
            // The CheckBox must exist before InitializeComponent and the layout code below touch
            // it.
            this.selectCheckBox = new CheckBox() { Text = "" };
            this.filePath = "";
            this.lastModified = DateTime.MinValue;

            // These assignments replace the defaults set just above; a null path is stored as
            // given.
            this.filePath = filePath;
            this.lastModified = lastModified;

            // Must run before CreateGraphics and the CheckBox placement, which depend on the
            // handle and the height it sets up.
            InitializeComponent();

            // CreateGraphics needs a window handle, so this forces handle creation; the Graphics
            // is disposed by the using block.
            using(var g = this.CreateGraphics())
            {
                this.textHeight = 
                    g.MeasureString(Fennoro.Apps.DisplayLog.DisplayLog.InitForm, ImageFileControl.FileNameFont).Height;
            }

            //Create a simple context menu
            this.ContextMenuStrip = new ContextMenuStrip();
            // Each item's click handler raises the matching request event; the host decides what
            // the action does.
            this.ContextMenuStrip.Items.Add(Fennoro.Apps.DisplayLog.DisplayLog.disp8000, null, this.OnEditImage);
            this.ContextMenuStrip.Items.Add(Fennoro.Apps.DisplayLog.DisplayLog.disp8032, null, this.OnAnalyzeImage);
            this.ContextMenuStrip.Items.Add(Fennoro.Apps.DisplayLog.DisplayLog.disp8064, null, this.OnRemoveImage);
            this.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            // The delete entry sits below a separator and has its own icon, which keeps it apart
            // from the other actions.
            this.ContextMenuStrip.Items.Add(Fennoro.Apps.DisplayLog.DisplayLog.disp8108, Fennoro.Apps.DisplayLog.Properties.Resources.redX, this.OnDeleteImage);

            //A left click requests the image editor, a right click shows the context menu
            this.MouseClick += this.OnControlMouseClick;

            // Centres the CheckBox vertically using the height at this point. For example, a
            // height of 30 and a CheckBox height of 24 give y = (30 - 24) / 2 = 3.
            this.selectCheckBox.Location = new Point(5, (this.Height - this.selectCheckBox.Height) / 2);
            // Sizes the CheckBox to its preferred width, so the file name drawn at its Right edge
            // starts just after the box.
            this.selectCheckBox.Width = this.selectCheckBox.PreferredSize.Width;
            this.Controls.Add(this.selectCheckBox);
            this.BackColor = Control.DefaultBackColor;
        }

        /// <summary>
        /// Left and right buttons are checked separately; any other button does nothing.
        /// </summary>
        private void OnControlMouseClick(object sender, MouseEventArgs e)
        {
            //If left mouse button has been clicked, request the image editor
            if(e.Button == MouseButtons.Left)
            {
                this.OnEditImage(sender, e);
            }

            if(e.Button == MouseButtons.Right)
            {
                // e.Location is in this control's client coordinates, so the menu is shown relative
                // to this control and opens where the click happened, unless it is already open.
                if(!this.ContextMenuStrip.Visible)
                {
                    this.ContextMenuStrip.Show(this, e.Location);
                }
            }
        }

        /// <summary>
        /// UI feedback as to whether or not this control is the selected one or not
        /// </summary>
        public void UpdateSelection(string selectedPath)
        {
            // The path is stored even when it does not match, so the latest selection is always
            // kept.
            this.selectedFilePath = selectedPath;

            // This is an ordinal, case-sensitive string comparison, so paths that differ only in
            // case do not highlight.
            if(this.FilePath == selectedPath)
            {
                this.BackColor = Color.LightBlue;
            }
            else
            {
                this.BackColor = Control.DefaultBackColor;
            }
        }
        #endregion

        #region Control Overrides
        /// <summary>
        /// Draws the file name vertically centered beside the CheckBox
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the name without folder or extension is drawn. The y value centres a line of
            // textHeight in the control; for example, height 40 and textHeight 13 give 20 - 6.5 =
            // 13.5.
            e.Graphics.DrawString(Path.GetFileNameWithoutExtension(this.filePath), 
                ImageFileControl.FileNameFont, Brushes.Black, 
                this.selectCheckBox.Right, this.Height / 2 - this.textHeight / 2.0f);

            // The base call comes after the text is drawn, so Paint subscribers draw on top of the
            // file name.
            base.OnPaint(e);
        }

        /// <summary>
        /// Fix's the control's size to it's static component
        /// </summary>
        protected override void SetClientSizeCore(int x, int y)
        {
            // The requested x and y are ignored, so every client-size request results in
            // NaturalWidth by NaturalHeight.
            base.SetClientSizeCore(ImageFileControl.NaturalWidth, ImageFileControl.NaturalHeight);
        }
        #endregion

        /// <summary>
        /// Cleans up all event handlers
        /// </summary>
        public void Cleanup()
        {
            // Unsubscribing first stops a click from reaching the handler while the control is
            // being torn down.
            this.MouseClick -= this.OnControlMouseClick;

            // The menu is created in the constructor and is not in components, so it is disposed
            // here.
            this.ContextMenuStrip.Dispose();

            base.Dispose();
        }

        /// <summary>
        /// Image Editor requested by the context menu or mouse click
        /// </summary>
        public event EventHandler<ImageFileEventArgs> EditImageRequested
        {
            // This lock-free add retries until CompareExchange sees no concurrent change to the
            // field, so subscribers are never lost.
            add
            {
                EventHandler<ImageFileEventArgs> current, previous;
                current = this.editImageRequested;

                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<ImageFileEventArgs>>(ref this.editImageRequested, (EventHandler<ImageFileEventArgs>)System.Delegate.Combine(previous, value), current);
                }
                while(current != previous);
            }
            // Removal uses the same retry loop; removing a handler that was never added leaves the
            // list unchanged.
            remove
            {
                EventHandler<ImageFileEventArgs> current, previous;
                current = this.editImageRequested;

                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<ImageFileEventArgs>>(ref this.editImageRequested, (EventHandler<ImageFileEventArgs>)System.Delegate.Remove(previous, value), current);
                }
                while(current != previous);
            }
        }

        /// <summary>
        /// Event handler for context menu "Edit Image"
        /// </summary>
        protected void OnEditImage(object sender, EventArgs e)
        {
            // Nothing is raised when there are no subscribers. The event arguments always carry
            // this control's FilePath.
            if(this.editImageRequested != null)
            {
                this.editImageRequested(this, new ImageFileEventArgs(this.FilePath));
            }
        }

        /// <summary>
        /// Image analysis requested by the context menu
        /// </summary>
        public event EventHandler<ImageFileEventArgs> AnalyzeImageRequested
        {
            // Same lock-free add pattern as EditImageRequested.
            add
            {
                EventHandler<ImageFileEventArgs> current, previous;
                current = this.analyzeImageRequested;

                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<ImageFileEventArgs>>(ref this.analyzeImageRequested, (EventHandler<ImageFileEventArgs>)System.Delegate.Combine(previous, value), current);
                }
                while(current != previous);
            }
            // Same lock-free remove pattern as EditImageRequested.
            remove
            {
                EventHandler<ImageFileEventArgs> current, previous;
                current = this.analyzeImageRequested;

                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<ImageFileEventArgs>>(ref this.analyzeImageRequested, (EventHandler<ImageFileEventArgs>)System.Delegate.Remove(previous, value), current);
                }
                while(current != previous);
            }
        }

        /// <summary>
        /// Event handler for context menu "Analyze Image"
        /// </summary>
        protected void OnAnalyzeImage(object sender, EventArgs e)
        {
            if(this.analyzeImageRequested != null)
            {
                this.analyzeImageRequested(this, new ImageFileEventArgs(this.FilePath));
            }
        }

        /// <summary>
        /// Requests that this control be removed from the collection
        /// </summary>
        public event EventHandler<ImageFileEventArgs> RemoveImageRequested
        {
            // Same lock-free add pattern as EditImageRequested.
            add
            {
                EventHandler<ImageFileEventArgs> current, previous;
                current = this.removeImageRequested;

                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<ImageFileEventArgs>>(ref this.removeImageRequested, (EventHandler<ImageFileEventArgs>)System.Delegate.Combine(previous, value), current);
                }
                while(current != previous);
            }
            // Same lock-free remove pattern as EditImageRequested.
            remove
            {
                EventHandler<ImageFileEventArgs> current, previous;
                current = this.removeImageRequested;

                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<ImageFileEventArgs>>(ref this.removeImageRequested, (EventHandler<ImageFileEventArgs>)System.Delegate.Remove(previous, value), current);
                }
                while(current != previous);
            }
        }

        /// <summary>
        /// Event handler for context menu "Remove Image"
        /// </summary>
        protected void OnRemoveImage(object sender, EventArgs e)
        {
            if(this.removeImageRequested != null)
            {
                this.removeImageRequested(this, new ImageFileEventArgs(this.FilePath));
            }
        }

        /// <summary>
        /// Raised from the delete entry of the context menu.
        /// </summary>
        public event EventHandler<ImageFileEventArgs> DeleteImageRequested
        {
            // Same lock-free add pattern as EditImageRequested.
            add
            {
                EventHandler<ImageFileEventArgs> current, previous;
                current = this.deleteImageRequested;

                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<ImageFileEventArgs>>(ref this.deleteImageRequested, (EventHandler<ImageFileEventArgs>)System.Delegate.Combine(previous, value), current);
                }
                while(current != previous);
            }
            // Same lock-free remove pattern as EditImageRequested.
            remove
            {
                EventHandler<ImageFileEventArgs> current, previous;
                current = this.deleteImageRequested;

                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<ImageFileEventArgs>>(ref this.deleteImageRequested, (EventHandler<ImageFileEventArgs>)System.Delegate.Remove(previous, value), current);
                }
                while(current != previous);
            }
        }

        /// <summary>
        /// Handler for the context menu's delete entry; the event arguments carry this control's
        /// FilePath.
        /// </summary>
        protected void OnDeleteImage(object sender, EventArgs e)
        {
            if(this.deleteImageRequested != null)
            {
                this.deleteImageRequested(sender, new ImageFileEventArgs(this.FilePath));
            }
        }

        /// <summary>
        /// Base dispose will check the boolean disposing
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if(disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region UI and Form Setup
        /// <summary>
        /// Layout is suspended so these property changes do not each trigger a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Name = Fennoro.Apps.DisplayLog.DisplayLog.disp8128;
            this.Size = new Size(ImageFileControl.NaturalWidth, 30);

            this.ResumeLayout(false);
        }
        #endregion
    }
}
