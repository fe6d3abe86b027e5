/*
 * Extends the base log viewer with an image log. The log given to InitBaseLog is cast to the image
 * log type, registered with the base and kept in imageLog. Depth and name selection, arrow key
 * events and graph changes are then forwarded to that field, so InitImageLog or InitBaseLog must
 * run before any of them. Disposal releases the image log ahead of the base.
 */
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Fennoro.Log.Graph;
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class GraphImageViewer : EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP
        , DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG

        , DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
        , JGOCAKBFJDHIDCADKHBCONJLDEOCPKEIGHDB
        , FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH
        , Fennoro.Log.Graph.ILogStackedGraph
        , System.IDisposable
        , INotifyPropertyChanged
        , CALLETO.LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB
          , CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
    {

        /// <summary>
        /// Null until InitImageLog assigns it; SetImageToDepth, SetImage, OnGraphChanged and both
        /// arrow handlers dereference it without a null check.
        /// </summary>
        private CHAGFBOCNKAGOANNDFJCPKBKNJHEGHJPCAJF imageLog;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public GraphImageViewer(Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph> logGraphFactory, ISingleLogStackedGraphSettings settings, DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE context, IUnityContainer container
            ) : base(
                logGraphFactory, settings, context, container
                )
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetImageToDepth(float depth)
        {
            imageLog.SelectImageByDepth(depth);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetImage(string imageName)
        {
            imageLog.SelectImageByName(imageName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnGraphChanged(object sender, EventArgs e)
        {
            base.OnGraphChanged(sender, e);

            // Runs after the base handler, then hands the image log's StillArray and its
            // GetValueFromNative method group, passed as a delegate rather than called here, to
            // the graph.
            Graph.ShowOipAltAxisDisplay(imageLog.StillArray, imageLog.GetValueFromNative);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP InitBaseLog(DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log)
        {
            // Throws InvalidCastException when log is not a CHAGFBOCNKAGOANNDFJCPKBKNJHEGHJPCAJF;
            // on success it returns this instance, typed as the base.
            return InitImageLog((CHAGFBOCNKAGOANNDFJCPKBKNJHEGHJPCAJF)log);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ArrowPressed(Keys key)
        {
            // The image log sees the key before the base handler does, and ArrowReleased keeps the
            // same order.
            imageLog.TriggerArrowPressed(key);
            base.ArrowPressed(key);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ArrowReleased(Keys key)
        {
            imageLog.TriggerArrowReleased(key);
            base.ArrowReleased(key);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GraphImageViewer InitImageLog(CHAGFBOCNKAGOANNDFJCPKBKNJHEGHJPCAJF log)
        {
            // Calls the base implementation directly, because calling the overridden InitBaseLog
            // here would route back into InitImageLog and recurse without end; the base registers
            // the log before imageLog is set.
            base.InitBaseLog(log);
            imageLog = log;
            return this;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The image log, when set, is disposed before base disposal, and only when disposing
            // is true.
            if (disposing && imageLog != null)
                imageLog.Dispose();
            base.Dispose(disposing);
        }

    }
}
