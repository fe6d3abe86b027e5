using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Fennoro.Apps;
using Fennoro.Windows;
using Microsoft.Practices.Unity;

namespace Fennoro.Apps.HptSwl
{
    public class MainForm : MainFormBase
    {
        private readonly bool isInitialized;
        private readonly SwlExportDialog exportDialog;
        private bool isDisposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainForm(IAppDoc a, SwlGraphView b)
        {
            HlosResources.Resources.SetCulture();

            exportDialog = App.Container.Resolve<SwlExportDialog>();

            Doc = a;
            Text = "Св-ва силового льна";

            AddView(b);

            CurrentView = b;

            FileNewMenuItem.Visible = false;
            FileNewButton.Visible = false;

            FileOpenMenuItem.Visible = false;
            FileOpenButton.Visible = false;

            FileSaveButton.Visible = false;
            FileSaveMenuItem.Visible = false;

            // Hides the item just above FileSaveMenuItem in the File menu; this assumes
            // FileSaveMenuItem is not the first item, since an index of -1 would throw.
            FileMenu.DropDownItems[FileMenu.DropDownItems.IndexOf(FileSaveMenuItem) - 1].Visible = false;

            FileSaveAsMenuItem.Visible = false;
            FileOpenDatMenuItem.Visible = false;
            GraphAddMenuItem.Visible = false;
            GraphAddButton.Visible = false;
            GraphRemoveMenuItem.Visible = false;
            GraphRemoveButton.Visible = false;


            // Any change in screen arrangement closes this window rather than repositioning it.
            App.ScreenArrangementChanged += CallerLogWindowPositionChanged;

            // Saved geometry is restored only when the stored size is at least MinimumSize in both
            // dimensions; otherwise the designer defaults stay.
            Size S = App.Settings.HptSwlWindowSize;
            if (S.Width >= MinimumSize.Width)
            {
                if (S.Height >= MinimumSize.Height)
                {
                    Size = S;
                    Location = App.Settings.HptSwlWindowLocation;
                    WindowState = App.Settings.HptSwlWindowState;
                }
            }

            // Set last so that the size and location changes made above are not written back to
            // settings during construction.
            isInitialized = true;
        }//MainForm

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClosed(EventArgs a)
        {
            // Every log saves its data when the window closes, before the base class handles the
            // close.
            foreach (DisplayLogDoc.Log L in Doc.HptSwlDoc.Logs)
            {
                L.SaveSwlData(true);
            }

            base.OnClosed(a);
        }//OnClosed

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSizeChanged(EventArgs a)
        {
            // Minimized state is never stored, so reopening the window does not restore it
            // minimized.
            if (isInitialized && (App.Settings != null) && (WindowState != FormWindowState.Minimized))
            {
                // Size is saved only in the Normal state so a maximized window does not overwrite
                // the restorable size; the state itself is still saved.
                if (WindowState == FormWindowState.Normal)
                {
                    App.Settings.HptSwlWindowSize = Size;
                }

                App.Settings.HptSwlWindowState = WindowState;
            }

            base.OnSizeChanged(a);
        }//OnSizeChanged

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLocationChanged(EventArgs a)
        {
            if (isInitialized && (App.Settings != null) && (WindowState != FormWindowState.Minimized))
            {
                // Location is saved only in the Normal state, matching how the size is saved.
                if (WindowState == FormWindowState.Normal)
                {
                    App.Settings.HptSwlWindowLocation = Location;
                }
            }

            base.OnLocationChanged(a);
        }//OnLocationChanged

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool PrePrintPrompt()
        {

            var Eps = Doc.HptSwlDoc;

            return PrintSettings.PromptDialog.Show(PrintSettings);
        }//PrePrintPrompt

        /// <summary>
        /// Empty overrides leave the base file and graph commands doing nothing here, alongside the
        /// hidden menu items and buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileNew_Click(object a, EventArgs b)
        {
        }//FileNew_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileOpen_Click(object a, EventArgs b)
        {
        }//FileOpen_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileOpenDat_Click(object a, EventArgs b)
        {
        }//FileOpenDat_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileSave_Click(object a, EventArgs b)
        {
        }//FileSave_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileSaveAs_Click(object a, EventArgs b)
        {
        }//FileSaveAs_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileExport_Click(object a, EventArgs b)
        {
            exportDialog.Show(CurrentView.Graph, Doc.HptSwlDoc);
        }//FileExport

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GraphProperties_Click(object a, EventArgs b)
        {
            // Properties are shown only when the current view is an SwlGraphView; any other view
            // is ignored.
            SwlGraphView Cur = CurrentView as SwlGraphView;
            if (Cur == null)
            {
                return;
            }

            Cur.Graph.PropertiesDialog.ShowDialog();
        }//GraphProperties_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GraphAdd_Click(object a, EventArgs b)
        {
        }//GraphAdd_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool a)
        {
            if (!isDisposed)
            {
                isDisposed = true;
            }

            base.Dispose(a);
        }//Dispose

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CallerLogWindowPositionChanged(object a, EventArgs b)
        {
            Close();
        }
    }//class MainForm
}//namespace Fennoro.Apps.HptSwl
