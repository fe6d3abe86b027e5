/*
 * Implements a modal Windows Forms dialog in which the user picks which log entry types to export,
 * puts them in order, and then chooses an output file. The left list shows each entry of
 * _availableTypes that is not already in the right list, and the right list holds the export
 * order. Items move between the lists with Add and Remove or by drag-and-drop, and within the
 * right list with Up and Down or by dragging. A right-list item that is not in _availableTypes is
 * locked: it cannot be removed or dragged, and its neighbours cannot be moved past it through Up,
 * Down or the Remove rules. The dragItem field carries the dragged item from the MouseDown that
 * starts DoDragDrop to the DragEnter, DragOver and DragDrop handlers. Show runs the type dialog
 * first and the save dialog second.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ILogExportDialogView = NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.DGJCCDLCCFGOGBFCAIGPJONHEMGCMNAACLMO;
using DisplayLogType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;

namespace Fennoro.Apps.DisplayLog.UI
{
    /// <summary>
    /// Callers fill AvailableTypes and SelectedTypes, call Show, and on true read SelectedTypes and
    /// Filename.
    /// </summary>
    public class LogExportDialogView : Form, ILogExportDialogView
    {
        private Label availLabel;
        private ListBox availList;
        private Label selLabel;
        private ListBox selList;
        private Button addButton;
        private Button removeButton;
        private Button upButton;
        private Button downButton;
        private Button okButton;
        private Button cancelButton;

        private SaveFileDialog fileDialog;

        /// <summary>
        /// Master list of types the user may move; any selList item missing from it is treated as
        /// locked, and availList is rebuilt from it by updateAvailList.
        /// </summary>
        private List<DisplayLogType> _availableTypes;

        /// <summary>
        /// Holds the dragged item only while a DoDragDrop started by one of the lists is running,
        /// and is reset in finally; handlers that see null refuse the drop.
        /// </summary>
        private DisplayLogType dragItem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogExportDialogView()
        {
            // The ampersand marks the following letter as the label's keyboard mnemonic.
            availLabel = new Label() { Text = "Available entry log &types: (drag to &include)" };
            availList = new ListBox() { SelectionMode = SelectionMode.One, AllowDrop = true };

            selLabel = new Label() { Text = "Included log entry types (in order of export):" };
            selList = new ListBox() { SelectionMode = SelectionMode.One, AllowDrop = true };

            // The four editing buttons start disabled; the selection-change handlers and
            // updateForSelIndex enable them once a suitable item is selected.
            addButton = new Button() { Text = "A&dd", Enabled = false };
            removeButton = new Button() { Text = "&Remove", Enabled = false };
            upButton = new Button() { Text = "Up", Enabled = false };
            downButton = new Button() { Text = "Down", Enabled = false };
            okButton = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            cancelButton = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };

            fileDialog = new SaveFileDialog();

            _availableTypes = new List<DisplayLogType>();

            var smallFont = new Font(Font.FontFamily, Font.SizeInPoints);
            upButton.Font = smallFont;
            downButton.Font = smallFont;

            // Labels are sized to their text first because the list width below is derived from
            // them.
            availLabel.Size = availLabel.PreferredSize;
            selLabel.Size = selLabel.PreferredSize;

            var buttons = new[] { addButton, removeButton, upButton, downButton };
            using (var g = CreateGraphics())
            {
                // Each button's candidate width is twice its measured text width, rounded up, and
                // its height is the preferred height; the aggregate keeps the larger width and
                // height, so all four get one size. Example: text widths 30.2 and 41.6 give 61 and
                // 84, so every button is 84 wide.
                var size = (from c in new Control[] { addButton, removeButton, upButton, downButton }
                    let w = (int)Math.Ceiling(g.MeasureString(c.Text, c.Font).Width * 2)
                    select new Size(w, c.PreferredSize.Height))
                .Aggregate(new Size(0, 0), (a, b) => new Size(Math.Max(a.Width, b.Width), Math.Max(a.Height, b.Height)));

                foreach (var b in buttons)
                {
                    b.Size = size;
                }

            }

            // The list is 1.5 times the wider label, so labels of 200 and 260 pixels give 390; the
            // height fits ten label heights, and selList copies the size so both columns match.
            availList.Width = (int)Math.Ceiling(Math.Max(availLabel.Width, selLabel.Width) * 1.5);
            availList.Height = 10 * availLabel.Height;
            availList.SelectionMode = SelectionMode.One;
            selList.Size = availList.Size;

            availList.DisplayMember = "";

            // Add stays enabled only while availList has a selection.
            availList.SelectedIndexChanged += (o, e) => addButton.Enabled = availList.SelectedIndex >= 0;
            selList.SelectedIndexChanged += selList_SelectedIndexChanged;
            availList.MouseDown += availList_MouseDown;
            availList.DragEnter += availList_DragEnter;
            availList.DragOver += availList_DragOver;
            availList.DragDrop += availList_DragDrop;
            selList.MouseDown += selList_MouseDown;
            selList.DragEnter += selList_DragEnter;
            selList.DragOver += selList_DragOver;
            selList.DragDrop += selList_DragDrop;
            addButton.Click += addButton_Click;
            removeButton.Click += removeButton_Click;
            upButton.Click += upButton_Click;
            downButton.Click += downButton_Click;

            // OK copies Cancel's preferred size so the two buttons match.
            cancelButton.Size = cancelButton.PreferredSize;
            okButton.Size = cancelButton.Size;

            // With DialogResult set on both buttons, clicking them or pressing Enter or Esc closes
            // the modal dialog with that result.
            AcceptButton = okButton;
            CancelButton = cancelButton;
            fileDialog.FileOk += FileDialog_FileOk;

            // Controls are added while layout is suspended; the final PerformLayout runs OnLayout
            // to place them and size the form.
            SuspendLayout();

            Controls.AddRange(new Control[]
            {
                availLabel, availList, addButton, removeButton, selLabel, selList, upButton, downButton,
                okButton, cancelButton
            });

            MinimizeBox = false;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = "Export log entries";

            ResumeLayout(false);
            PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // A case-sensitive check rejects names ending in ".txt", and setting e.Cancel keeps
            // the save dialog open so the user can choose again.
            if (fileDialog.FileName.EndsWith(".txt"))
            {
                MessageBox.Show("Please use an extension other than '.txt', as it will be overwritten.",
                    "Invalid file extension", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool ILogExportDialogView.Show()
        {
            // Clearing both selections raises SelectedIndexChanged, which disables the editing
            // buttons before the dialog opens.
            availList.SelectedIndex = -1;
            selList.SelectedIndex = -1;

            // The save dialog appears only after the type dialog is closed with OK.
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            // The save dialog is reset on every call: no filter, no name, overwrite confirmation
            // on, and ".deblog" appended when the user types no extension.
            fileDialog.Filter = "";
            fileDialog.FilterIndex = 0;
            fileDialog.FileName = string.Empty;
            fileDialog.OverwritePrompt = true;
            fileDialog.DefaultExt = ".deblog";
            fileDialog.AddExtension = true;
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // True only when both dialogs were accepted, so Filename then holds the chosen path.
            return true;
        }

        public IEnumerable<DisplayLogType> AvailableTypes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns a read-only wrapper over the live list, not a copy.
                return _availableTypes.AsReadOnly();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The incoming sequence is copied and availList is rebuilt so types already in
                // selList stay hidden; a null value makes AddRange throw.
                _availableTypes.Clear();
                _availableTypes.AddRange(value);
                updateAvailList();
            }
        }

        public IEnumerable<DisplayLogType> SelectedTypes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Cast is deferred, so each enumeration reflects the list's order at that moment,
                // which is the export order.
                return selList.Items.Cast<DisplayLogType>();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Replaces the whole export list; any value not in AvailableTypes is still added
                // and becomes locked.
                selList.Items.Clear();
                foreach (var v in value)
                {
                    selList.Items.Add(v);
                }
                updateAvailList();
            }
        }

        public string Filename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fileDialog.FileName;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateAvailList()
        {
            // The selection is remembered so it can be restored after the rebuild.
            var oldItem = availList.SelectedItem as DisplayLogType;

            // Deselecting before Clear makes the Add handler see no selection and disable Add.
            availList.SelectedIndex = -1;
            availList.Items.Clear();
            // Keeps AvailableTypes order and omits each type already present in selList.
            foreach (var t in _availableTypes.Where(t => !selList.Items.Contains(t)))
            {
                availList.Items.Add(t);
            }

            // Restoring the selection re-enables Add through the SelectedIndexChanged handler.
            if (oldItem != null && availList.Items.Contains(oldItem))
            {
                availList.SelectedItem = oldItem;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Layout events raised before the constructor creates the controls find availLabel
            // null and fall through to the base layout only.
            if (availLabel == null)
            {
                base.OnLayout(levent);
                return;
            }

            var margin = 15;
            var buttonMargin = 8;

            availLabel.Location = new Point(margin, margin);
            availList.Location = new Point(availLabel.Left, availLabel.Bottom);
            // The Add and Remove pair is centred beside availList. Example: a list 200 high and
            // buttons 23 high give a pair 54 high, placed (200 - 54) / 2 = 73 below the list's
            // top.
            addButton.Location =
                new Point(
                    availList.Right + margin,
                    (availList.Height - (addButton.Height * 2 + buttonMargin)) / 2 + availList.Top);
            removeButton.Location = new Point(addButton.Left, addButton.Bottom + buttonMargin);

            selLabel.Location = new Point(addButton.Right + margin, availLabel.Top);
            selList.Location = new Point(selLabel.Left, selLabel.Bottom);

            // Up and Down sit 2 pixels right of selList, on the same rows as Add and Remove.
            upButton.Location = new Point(selList.Right + 2, addButton.Top);
            downButton.Location = new Point(upButton.Left, removeButton.Top);

            // OK is right-aligned with the Up button and Cancel sits buttonMargin to its left.
            okButton.Location = new Point(upButton.Right - okButton.Width, selList.Bottom + margin);
            cancelButton.Location = new Point(okButton.Left - buttonMargin - cancelButton.Width, okButton.Top);

            SuspendLayout();
            // The client area is sized from OK's bottom-right corner plus margin;
            // ResumeLayout(false) does not force a pending layout pass from inside this one.
            ClientSize = new Size(okButton.Right + margin, okButton.Bottom + margin);
            ResumeLayout(false);

            base.OnLayout(levent);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        void downButton_Click(object sender, EventArgs e)
        {
            var index = selList.SelectedIndex;
            var item = selList.Items[index] as DisplayLogType;

            // Refuses to move a locked item, the last item, or an item whose lower neighbour is
            // locked.
            if (item == null || !_availableTypes.Contains(item) || index == selList.Items.Count - 1 ||
                (index < selList.Items.Count - 1 && !_availableTypes.Contains(selList.Items[index + 1] as DisplayLogType)))
            {
                return;
            }

            // Remove then insert one lower: with [A,B,C] and index 0, removal gives [B,C] and
            // insertion at 1 gives [B,A,C].
            selList.Items.RemoveAt(index);
            selList.Items.Insert(index + 1, item);
            // Reselecting raises SelectedIndexChanged, so Up and Down are re-evaluated for the new
            // position.
            selList.SelectedIndex = index + 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void upButton_Click(object sender, EventArgs e)
        {
            var index = selList.SelectedIndex;
            var item = selList.Items[index] as DisplayLogType;

            // Same rules upward: not the first item, not locked, and the item above not locked;
            // with [X,A,B] and X locked, A cannot move up.
            if (index < 1 || !_availableTypes.Contains(item) ||
                (index > 0 && !_availableTypes.Contains(selList.Items[index - 1] as DisplayLogType)))
            {
                return;
            }

            // With [A,B,C] and index 2, removal gives [A,B] and insertion at 1 gives [A,C,B].
            selList.Items.RemoveAt(index);
            selList.Items.Insert(index - 1, item);
            selList.SelectedIndex = index - 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void removeButton_Click(object sender, EventArgs e)
        {
            var item = selList.SelectedItem as DisplayLogType;

            // Locked items cannot be removed.
            if (item == null || !_availableTypes.Contains(item))
            {
                return;
            }

            // Deselecting first disables the editing buttons before the item disappears.
            selList.SelectedIndex = -1;
            selList.Items.Remove(item);
            // The rebuild returns the type to availList at its position in AvailableTypes.
            updateAvailList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void addButton_Click(object sender, EventArgs e)
        {
            var itemToAdd = availList.SelectedItem as DisplayLogType;

            if (itemToAdd == null)
            {
                return;
            }

            // New types are appended at the end of the export order, and the rebuild drops them
            // from availList.
            selList.Items.Add(itemToAdd);
            updateAvailList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void availList_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left mouse button starts a drag.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            updateForAvailIndex();
            try
            {
                // Perform the drag-and-drop, dragging the current selection
                dragItem = availList.SelectedItem as DisplayLogType;
                if (dragItem != null)
                {
                    // DoDragDrop blocks until the drop or cancel, after which finally clears
                    // dragItem.
                    availList.DoDragDrop(dragItem, DragDropEffects.Move);
                }
            }
            finally
            {
                dragItem = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void availList_DragEnter(object sender, DragEventArgs e)
        {
            // availList accepts only an item that is in selList and not locked, so an item dragged
            // from availList onto itself shows no effect.
            if (dragItem == null || !selList.Items.Contains(dragItem) || !_availableTypes.Contains(dragItem))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void availList_DragOver(object sender, DragEventArgs e)
        {
            if (dragItem == null || !selList.Items.Contains(dragItem) || !_availableTypes.Contains(dragItem))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void availList_DragDrop(object sender, DragEventArgs e)
        {
            if (dragItem == null || !selList.Items.Contains(dragItem) || !_availableTypes.Contains(dragItem))
            {
                return;
            }
            // The rebuild after removal puts the type back into availList.
            selList.SelectedIndex = -1;
            selList.Items.Remove(dragItem);
            updateAvailList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void availList_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateForAvailIndex();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateForAvailIndex()
        {
            // Add is enabled exactly when availList has a selection.
            addButton.Enabled = availList.SelectedIndex >= 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void selList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            updateForSelIndex();

            var item = selList.SelectedItem as DisplayLogType;
            if (item == null)
            {
                return;
            }
            // A locked item starts a drag without setting dragItem, so both lists' handlers reject
            // it.
            if (!_availableTypes.Contains(item))
            {
                selList.DoDragDrop(item, DragDropEffects.None);
                return;
            }

            try
            {
                // Perform the drag-and-drop, dragging the current selection
                dragItem = item;
                selList.DoDragDrop(dragItem, DragDropEffects.Move);
            }
            finally
            {
                dragItem = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void selList_DragEnter(object sender, DragEventArgs e)
        {
            // selList accepts a drag from either list as long as dragItem is set.
            if (dragItem == null)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void selList_DragOver(object sender, DragEventArgs e)
        {
            getInsertIndex(selList, e);
            // Rejects a drop at index 0 when the first item is locked, so nothing lands ahead of a
            // locked head item.
            if (dragItem == null ||
                (selList.Items.Count > 0 && getInsertIndex(selList, e) == 0 &&
                 !_availableTypes.Contains(selList.Items[0] as DisplayLogType)))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void selList_DragDrop(object sender, DragEventArgs e)
        {
            // e.Effect holds the value the last DragOver set, so rejected positions are ignored
            // here.
            if (dragItem == null || e.Effect != DragDropEffects.Move)
            {
                return;
            }
            var index = selList.Items.IndexOf(dragItem);

            var insertIndex = getInsertIndex(selList, e);
            // A negative index means the item came from availList; it is inserted at the drop
            // position, and the rebuild removes it from availList.
            if (index < 0)
            {
                selList.Items.Insert(insertIndex, dragItem);
                selList.SelectedIndex = insertIndex;
                updateAvailList();
                return;
            }
            // The insert index was computed before removal, so a target past the original slot
            // shifts down one. Example: dragging A from [A,B,C,D] to the gap before D gives 3,
            // then 2, producing [B,C,A,D].
            if (insertIndex > index)
            {
                insertIndex--;
            }
            selList.Items.RemoveAt(index);
            selList.Items.Insert(insertIndex, dragItem);
            selList.SelectedIndex = insertIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void selList_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateForSelIndex();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateForSelIndex()
        {
            var index = selList.SelectedIndex;
            var item = selList.SelectedItem as DisplayLogType;
            // Remove needs a selected unlocked item, Up also needs an unlocked item above, and
            // Down needs an unlocked item below.
            removeButton.Enabled = index >= 0 && _availableTypes.Contains(item);
            upButton.Enabled = index > 0 && _availableTypes.Contains(item) && (index == 0 ||
                                                                               _availableTypes.Contains(selList.Items[index - 1] as DisplayLogType));
            downButton.Enabled = index >= 0 && index < selList.Items.Count - 1 &&
                                 _availableTypes.Contains(item) && (index == selList.Items.Count - 1 ||
                                                                    _availableTypes.Contains(selList.Items[index + 1] as DisplayLogType));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        int getInsertIndex(ListBox listBox, DragEventArgs e)
        {
            // Converts the screen point to list coordinates, rounds Y over ItemHeight to the
            // nearest gap, adds TopIndex for scrolling, and caps at Count. Example: Y 20 with
            // ItemHeight 13 gives 2, plus TopIndex 3 gives 5, capped at 4 for a four-item list,
            // which means append.
            return Math.Min((int)Math.Round((double)listBox.PointToClient(new Point(e.X, e.Y)).Y / listBox.ItemHeight) + listBox.TopIndex, listBox.Items.Count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            availList.SelectedIndexChanged -= (o, e) => addButton.Enabled = availList.SelectedIndex >= 0;
            // The named handlers attached in the constructor and the FileOk handler are detached
            // before base.Dispose releases the form and its controls.
            selList.SelectedIndexChanged -= selList_SelectedIndexChanged;
            availList.MouseDown -= availList_MouseDown;
            availList.DragEnter -= availList_DragEnter;
            availList.DragOver -= availList_DragOver;
            availList.DragDrop -= availList_DragDrop;
            selList.MouseDown -= selList_MouseDown;
            selList.DragEnter -= selList_DragEnter;
            selList.DragOver -= selList_DragOver;
            selList.DragDrop -= selList_DragDrop;
            addButton.Click -= addButton_Click;
            removeButton.Click -= removeButton_Click;
            upButton.Click -= upButton_Click;
            downButton.Click -= downButton_Click;
            fileDialog.FileOk -= FileDialog_FileOk;
            base.Dispose(disposing);
        }
    }
}
