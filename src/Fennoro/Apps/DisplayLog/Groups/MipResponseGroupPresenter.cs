/*
 * Combines a "pre" and a "post" single-log presenter into one group that shares a multi-graph, a
 * group view and a print-availability flag. The constructor builds both presenters from the
 * factory, subscribes to their events and hands their graphs and views to the graph presenter and
 * the view. InitParent must then be called once to attach the parent group presenter, whose
 * document supplies the two logs and receives every log edit back. Log or detector changes rescale
 * the shared graphs, and print availability follows whether either log is loaded.
 */
using System;
using System.Collections.Generic;
using Fennoro.Apps.DisplayLog.Log;
using Fennoro.Apps.DisplayLog.Graphs;
using Fennoro.Apps.DisplayLog.Printing;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using IGroupPresenter = IXDAREN.COCPLDGNPFKGPHIDAMHCCCKPHKLJIGJGLDGA;
using ILogPresenter = IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK;
using IGraphContainer = IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM;
using ILogPrintPresenter = OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO;
using ILogGroupPresenter = GARRARIX.BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH;
using ISingleLogPresenter = GARRARIX.IMipLogPresenter;
using IGroupView = IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD;
using IGraph = MELTALIO.JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF;
using IGraphPresenter = MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA;
using IDisposableComponent = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC;

namespace Fennoro.Apps.DisplayLog.Groups {
    // IPrintView (the print controller's PrintView) is the same interface as ILogPrintPresenter.
    public class MipResponseGroupPresenter : IGroupPresenter, ILogPresenter, IGraphContainer, ILogPrintPresenter, IDisposable, GARRARIX.IMipResponsePresenter {

        private readonly IPrePostGroupView groupView;
        private readonly ISingleLogPresenter preLogPresenter;
        private readonly ISingleLogPresenter postLogPresenter;
        private readonly IMultiGraphPresenter multiGraphPresenter;
        /// <summary>
        /// Set only by InitParent; the LogChanged handlers read its Doc, so they rely on InitParent
        /// having run first.
        /// </summary>
        private ILogGroupPresenter logGroupPresenter;
        /// <summary>
        /// Derived value that tracks both presenters' logs; its ValueChanged is forwarded as
        /// PrintAllowedChanged.
        /// </summary>
        private readonly COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> printAllowed;
        private bool disposed;
        /// <summary>
        /// Cached read-only list built on first access to Graphs.
        /// </summary>
        private IList<IGraphPresenter> graphs;

        /// <summary>
        /// Throws ArgumentNullException if view, pmgp or singleViewFactory is null; component is
        /// used unchecked. The factory is called twice, first for the pre presenter, then for the
        /// post presenter.
        /// </summary>
        public MipResponseGroupPresenter(IPrePostGroupView view, IMultiGraphPresenter pmgp, Func<ISingleLogPresenter> singleViewFactory, IDisposableComponent component) {
            if(view == null || pmgp == null || singleViewFactory == null) {
                throw new ArgumentNullException();
            }
            var pmgpc = pmgp;
            multiGraphPresenter = pmgpc;
            preLogPresenter = singleViewFactory();
            preLogPresenter.ContentVisibleChanged += delegate { OnContentVisibleChanged(); };
            preLogPresenter.LogChanged += delegate { logGroupPresenter.Doc.PreLog = preLogPresenter.Log; Autoscale(); };
            postLogPresenter = singleViewFactory();
            postLogPresenter.ContentVisibleChanged += delegate { OnContentVisibleChanged(); };
            postLogPresenter.LogChanged += delegate { logGroupPresenter.Doc.PostLog = postLogPresenter.Log; Autoscale(); };
            // Only the post presenter's detector selection triggers a rescale; the pre presenter
            // has no such handler.
            postLogPresenter.SelectedDetectorChanged += delegate { Autoscale(); };
            // Graph order is pre first, post second, matching the Graphs list.
            multiGraphPresenter.Initialize(preLogPresenter.Graph, postLogPresenter.Graph);
            groupView = view;
            groupView.SetLogViews(preLogPresenter.View, postLogPresenter.View);
            // True when at least one log is loaded: pre loaded with post null gives true, both
            // null gives false.
            printAllowed = component.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>()
                                    .From(() => preLogPresenter.Log, () => postLogPresenter.Log)
                                    .WithFunc((d, e) => d != null || e != null)
                                    .IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF()
                                    .BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL(delegate (COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> bv) {
                                        bv.ValueChanged += (a, b) => OnPrintAllowedChanged();
                                    });
        }

        /// <summary>
        /// A second call throws InvalidOperationException, and a null argument throws
        /// ArgumentNullException. Each single presenter gets its test time and the other presenter
        /// as partner, then both logs are loaded from the document and reloaded on every
        /// DocChanged.
        /// </summary>
        public void InitParent(ILogGroupPresenter lgp) {
            if(logGroupPresenter != null) {
                throw new InvalidOperationException();
            }
            if(lgp == null) {
                throw new ArgumentNullException();
            }
            logGroupPresenter = lgp;
            preLogPresenter.Initialize(ResponseTestTime.Pre, logGroupPresenter, postLogPresenter);
            postLogPresenter.Initialize(ResponseTestTime.Post, logGroupPresenter, preLogPresenter);
            LoadDocLogs();
            logGroupPresenter.DocChanged += (a, b) => LoadDocLogs();
        }

        public void Autoscale() {
            multiGraphPresenter.Autoscale();
        }

        public ISingleLogPresenter PreLogPresenter {
            get {return preLogPresenter;}
        }

        public ISingleLogPresenter PostLogPresenter {
            get {return postLogPresenter;}
        }

        public IGraph Graph {
            // Exposes only the pre presenter's graph, although the group shows two.
            get {return ((ILogPresenter)preLogPresenter).Graph;}
        }

        public bool ContentVisible {
            // Visible if either half has visible content.
            get {return preLogPresenter.ContentVisible || postLogPresenter.ContentVisible;}
        }

        public event EventHandler ContentVisibleChanged;

        protected virtual void OnContentVisibleChanged() {
            ContentVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool OrientationChangeAllowed {
            get {return false;}
        }

        public PrintType PrintType {
            get {return PrintType.MipResponsePrePost;}
        }

        public bool PrintAllowed {
            get {return printAllowed.Value;}
        }

        public event EventHandler PrintAllowedChanged;

        protected virtual void OnPrintAllowedChanged() {
            PrintAllowedChanged?.Invoke(this, EventArgs.Empty);
        }

        public IGroupView View {
            get {return groupView;}
        }

        public string Name {
            get {return "MIPRCC";}
        }

        /// <summary>
        /// A null document clears both logs instead of leaving the previous ones shown.
        /// </summary>
        private void LoadDocLogs() {
            if(logGroupPresenter.Doc == null) {
                preLogPresenter.Log = null;
                postLogPresenter.Log = null;
            }else {
                preLogPresenter.Log = logGroupPresenter.Doc.PreLog;
                postLogPresenter.Log = logGroupPresenter.Doc.PostLog;
            }
        }

        public void Dispose() {
            Dispose(true);
        }

        ~MipResponseGroupPresenter() {
            Dispose(false);
        }

        /// <summary>
        /// The disposed flag makes repeat calls no-ops. From the finalizer (disposing false) no
        /// owned objects are touched; the instance is only marked disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if(disposed) {
                return;
            }
            if(disposing) {
                multiGraphPresenter.Dispose();
                preLogPresenter.Dispose();
                postLogPresenter.Dispose();
                groupView.Dispose();
            }
            disposed = true;
            // Finalization is suppressed only on the explicit Dispose path.
            if(disposing) {
                GC.SuppressFinalize(this);
            }
        }

        public IList<IGraphPresenter> Graphs {
            get {
                // Built once and cached, so later reads return the same read-only list of the pre
                // and post graphs.
                return graphs ?? (graphs = new List<IGraphPresenter>{preLogPresenter.Graph, postLogPresenter.Graph}.AsReadOnly());
            }
        }

        IEnumerable<IGraphPresenter> IGroupPresenter.Graphs {
            get {return Graphs;}
        }
    }
}
