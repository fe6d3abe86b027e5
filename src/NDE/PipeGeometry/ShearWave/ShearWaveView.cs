using System;
using System.Windows.Forms;
using ZedGraph;
using NDE.NDEFile;

namespace NDE.PipeGeometry.ShearWave
{
    public class ShearWaveView : MDIChildView
    {
        public readonly PipeGeometryNoCallouts PipeProject; // project pointer
        ShearWaveScanView scanView;

        /// <summary>
        /// Initialize Shear Wave project.
        /// </summary>
        /// <param name="docType"></param>
        /// <param name="project"></param>
        /// <param name="document"></param>
        /// <param name="view"></param>
        public ShearWaveView(FileViewType docType, PipeGeometryNoCallouts project, Document document, ISAVIEW view)
        {
            // Runs before the scan view and project data are used.
            ModuleInitializer.Initialize();
            PipeProject = project;
            Doc = docType;
            scanView = new ShearWaveScanView(project, document, view);
            AddChild(scanView);
            CurrentView = scanView;

            // Loads saved data only when the collection is empty, so reopening the window keeps
            // data already in memory rather than overwriting it.
            if (!(PipeProject.ArrivalSeriesCollection.HasData))
                PipeProject.LoadShearWaveData(true, true);

            // Only the fourth view control is shown for shear wave data.
            viewControl1.Visible = false;
            viewControl2.Visible = false;
            viewControl3.Visible = false;
            viewControl4.Visible = true;
            viewControl5.Visible = false;
            viewControl6.Visible = false;
        }

        /// <summary>
        /// Null when no current view is set.
        /// </summary>
        public ZedGraphShearWave Graph { get => CurrentView?.Graph; }



        /// <summary>
        /// Callback for File->New menu item.  Clears the shear wave data.
        /// </summary>
        protected override void FileNew_Click(System.Object sender, System.EventArgs ea) {
            PipeProject.ClearShearWaveData();
        }


        /// <summary>
        /// Callback for File->Open menu item.  Loads the shear wave data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        protected override void FileOpen_Click(System.Object sender, System.EventArgs ea) {
            // Unlike the constructor's load, this passes false as the first argument.
            PipeProject.LoadShearWaveData(false, true);
        }


        /// <summary>
        /// Save to possible new file name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        protected override void FileSaveAs_Click(object sender, EventArgs ea) {
            if(PipeProject != null)
                PipeProject.SaveShearWaveData(false);

        }

        /// <summary>
        /// Save data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        protected override void FileSave_Click(System.Object sender, System.EventArgs ea) {
            if (PipeProject != null)
                PipeProject.SaveShearWaveData(false);
        }


        /// <summary>
        /// Handle user tasks at application close.
        /// </summary>
        /// <param name="ea"></param>
        protected override void OnClosed(EventArgs ea) {
            // Saves automatically on close; passes true here, unlike the menu saves, which pass
            // false.
            if(PipeProject != null)
                PipeProject.SaveShearWaveData(true);

            // The base close runs after the save, so the project is saved before the window
            // finishes closing.
            base.OnClosed(ea);
        }

        protected override void OnShown(EventArgs ea) {
            // The scan display is set up when the window is first shown, then the base event runs.
            scanView.InitializeDisplay();
            base.OnShown(ea);
        }
    }
}
