using System;
using Fennoro.Components.Graphing;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Base of the graph presenters: owns the stacked graph view given once to InitializeView and
    /// answers the graph-presenter questions (graph, visibility, orientation, autoscale) from it.
    /// </summary>
    public abstract class FJDIFIEIFBJELKLLIHLBGCFIGKOFDNJFLKML : IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK, IDisposable
    {
        private readonly IXDAREN.GHGEGCCIFFGMLDBMKLHMAPHFLKFEHONBIBDI parentPresenter;
        private DisplayLog.UI.Views.IStackedGraphView view;
        private bool disposed;

        public event EventHandler ContentVisibleChanged;

        protected FJDIFIEIFBJELKLLIHLBGCFIGKOFDNJFLKML(IXDAREN.GHGEGCCIFFGMLDBMKLHMAPHFLKFEHONBIBDI parentPresenter)
        {
            this.parentPresenter = parentPresenter;
        }

        protected IXDAREN.GHGEGCCIFFGMLDBMKLHMAPHFLKFEHONBIBDI ParentPresenter
        {
            get { return parentPresenter; }
        }

        /// <summary>
        /// The presenter's name in the View menu; each presenter names itself.
        /// </summary>
        public virtual string Name
        {
            get { return GetType().Name; }
        }

        public abstract void UpdateLogData();

        /// <summary>
        /// Called once by the derived constructor: from here on the presenter shows its graph in
        /// this view, and the view's visibility is the presenter's content visibility.
        /// </summary>
        protected void InitializeView(DisplayLog.UI.Views.IStackedGraphView view)
        {
            if (this.view != null)
            {
                throw new InvalidOperationException();
            }
            if (view == null)
            {
                throw new ArgumentNullException();
            }
            this.view = view;
            this.view.GraphIsVisibleChanged += HandleGraphIsVisibleChanged;
        }

        public StackedLineGraph Graph
        {
            get { return view.Graph as StackedLineGraph; }
        }

        MELTALIO.JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK.Graph
        {
            get { return Graph; }
        }

        public IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD View
        {
            get { return view; }
        }

        public bool ContentVisible
        {
            get { return view.GraphIsVisible; }
        }

        public virtual bool OrientationChangeAllowed
        {
            get { return true; }
        }

        public virtual void Autoscale()
        {
            Graph.AutoScale();
        }

        protected virtual void OnContentVisibleChanged()
        {
            if (ContentVisibleChanged != null)
            {
                ContentVisibleChanged(this, EventArgs.Empty);
            }
        }

        private void HandleGraphIsVisibleChanged(object sender, EventArgs e)
        {
            OnContentVisibleChanged();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            if (disposing && view != null)
            {
                view.GraphIsVisibleChanged -= HandleGraphIsVisibleChanged;
                view.Dispose();
            }
        }
    }
}
