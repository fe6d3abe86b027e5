using System;
using System.Linq;

using Fennoro.Apps.DisplayLog.Driver.Forms.Graphs;
using Fennoro.Apps.DisplayLog.UI;
using Fennoro.Apps.DisplayLog.UI.Graphs;
using Fennoro.Apps.DisplayLog.UI.MVPForms;

namespace Fennoro.Apps.DisplayLog.Driver.Forms.Graphs.StackedGraph
{
    /// <summary>
    /// Defines the base class for a graph contoller that uses UI.Graphs namespace, declares the use of a graph type (curve collection), and implements default behavior for the graph.
    /// </summary>
    public abstract class AbstractStackedGraphController : AbstractGraphController, IViewController, IDisposable
    {
        /// <summary>
        /// Stores the master graph controller.
        /// </summary>
        private IMasterGraphController master;

        /// <summary>
        /// Stores a value indicating whether the form had been initialized.
        /// </summary>
        private bool isFormInitialized;

        /// <summary>
        /// Stores the attached view.
        /// </summary>
        private IStackedGraphView view;

        /// <summary>
        /// Stores the view event handler.
        /// </summary>
        private EventHandler contentVisibleChanged;

        /// <summary>
        /// Stores a value indicating whether the instance had been disposed off.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Updates the log data shown by the graph.
        /// </summary>
        public abstract void UpdateLogData();

        /// <summary>
        /// Gets the name of the graph.
        /// </summary>
        public abstract string Name
        {
            get;
        }

        /// <summary>
        /// Initializes a new instance off this type.
        /// </summary>
        /// <param name="master">The master graph controller.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AbstractStackedGraphController(IMasterGraphController master)
        {
            // Every viewport handler reads the visible time from the master, so it is required
            // here rather than checked on each event.
            this.master = master ?? throw new ArgumentNullException();
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        /// <param name="view">The view.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void InitializeView(IStackedGraphView view)
        {
            // Call only once
            if (this.isFormInitialized)
            {
                throw new InvalidOperationException();
            }
            // The flag is set before the null check. A call with a null view still counts as the
            // one allowed call.
            this.isFormInitialized = true;
            this.view = view ?? throw new ArgumentNullException();

            // Bind to view events
            this.view.GraphIsVisibleChanged += this.HandleViewGraphIsVisibleChanged;

            // Configure the graph
            this.Graph.XAxisVertical = true;
            this.view.Graph.FrameVisible = false;
            // Locks the user out of the context menu, grids, rulers, auto-hide, label width and
            // the current-X cursor. The stacked layout sets these itself.
            this.Graph.UserPermissions.AllowContextMenu = false;
            this.Graph.UserPermissions.XAxis.AllowShowGrid = false;
            this.Graph.UserPermissions.YAxis.AllowShowGrid = false;
            this.Graph.UserPermissions.SecondaryYAxis.AllowShowGrid = false;
            this.Graph.UserPermissions.Labels.AllowWidthFormat = false;
            this.Graph.UserPermissions.SecondaryYAxis.AllowAutoHideLabeledValues = false;
            this.Graph.UserPermissions.SecondaryYAxis.AllowShowRuler = false;
            this.Graph.UserPermissions.CurrentXValue.AllowShow = false;
            this.Graph.UserPermissions.CurrentXValue.AllowMove = false;
            this.Graph.UserPermissions.CurrentXValue.AllowShowText = false;
            this.Graph.UserPermissions.CurrentXValue.AllowMoveWhileMouseDown = false;
            this.Graph.UserPermissions.CurrentXValue.AllowShowValues = false;
            this.Graph.UserPermissions.CurrentXValue.AllowShowGrid = false;
            this.Graph.UserPermissions.XAxis.AllowAutoHideLabeledValues = false;
            this.Graph.UserPermissions.XAxis.AllowShowRuler = false;
            this.Graph.UserPermissions.YAxis.AllowAutoHideLabeledValues = false;
            this.Graph.UserPermissions.YAxis.AllowShowRuler = false;
            this.view.Graph.FrameVisible = false;
            // The graph is made vertical before OrientationChanged is hooked below. This first
            // orientation setting therefore never reaches HandleGraphOrientationChanged.
            this.view.Graph.XAxisVertical = true;
            // The add, remove and orientation handlers are attached last, after all configuration,
            // so none of them runs while the graph is only partly set up.
            this.view.Graph.GraphRemoved += this.HandleViewGraphGraphRemoved;
            this.view.Graph.GraphAdded += this.HandleViewGraphGraphAdded;
            this.view.Graph.OrientationChanged += this.HandleGraphOrientationChanged;
        }

        /// <summary>
        /// Called when the orientation of this graph changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleGraphOrientationChanged(object sender, EventArgs e)
        {
            // Short circuit if disposed
            if (this.disposed)
            {
                return;
            }

            // Obtain new visible time
            int visibleTime = this.view.Graph.XAxisVertical ?
                this.master.MSecsVisibleVertical :
                this.master.MSecsVisibleHorizontal;

            // Set a new viewport
            if (this.view.Graph.Count >= visibleTime)
            {
                this.view.Graph.SetViewport(this.view.Graph.Count - visibleTime, visibleTime);
            }
        }

        /// <summary>
        /// Handles the addition of a new curve to the grpah.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleViewGraphGraphAdded(object sender, GraphCollectionEventArgs<ILineGraph> e)
        {
            // Short circuit
            if (this.disposed)
            {
                return;
            }

            // Obtain the visible time
            int visibleTime = this.view.Graph.XAxisVertical ?
                this.master.MSecsVisibleVertical :
                this.master.MSecsVisibleHorizontal;

            // Update the viewframe
            if (this.view.Graph.Count > visibleTime)
            {
                this.view.Graph.SetViewport(this.view.Graph.Count - visibleTime, visibleTime);
            }
        }

        /// <summary>
        /// Handles the removal of a curve.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleViewGraphGraphRemoved(object sender, GraphCollectionEventArgs<ILineGraph> e)
        {
            // Short circuit
            if (this.disposed)
            {
                return;
            }

            // Obtain the visible time
            int visibleTime = this.view.Graph.XAxisVertical ?
                this.master.MSecsVisibleVertical :
                this.master.MSecsVisibleHorizontal;

            // Update the viewframe
            if (this.view.Graph.Count <= visibleTime)
            {
                this.view.Graph.SetViewport(0, 0);
            }
        }

        /// <summary>
        /// Gets the graph.
        /// </summary>
        public StackedGraphControl Graph
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Valid only after InitializeView. Until then the view is null.
                return this.view.Graph;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the form is visible.
        /// </summary>
        public bool ContentVisible
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Valid only after InitializeView, like Graph.
                return this.view.GraphIsVisible;
            }
        }

        /// <summary>
        /// Occurs when the visibility of the underlying view changes.
        /// </summary>
        public event EventHandler ContentVisibleChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free subscribe: read the current delegate, build a combined copy, and
                // publish it only if the field still holds what was read. If another thread
                // changed it meanwhile, CompareExchange returns that newer value and the loop
                // retries with it, so no concurrent subscription is lost.
                EventHandler newEvent = this.contentVisibleChanged;
                EventHandler oldEvent;
                do
                {
                    oldEvent = newEvent;
                    // Delegate.Combine returns a new instance and leaves oldEvent untouched, which
                    // is what makes the reference comparison below meaningful.
                    EventHandler toBeInvoked = (EventHandler)System.Delegate.Combine(oldEvent, value);
                    newEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.contentVisibleChanged, toBeInvoked, oldEvent);
                } while ((object)newEvent != (object)oldEvent);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                // Same compare-and-swap retry as add. Delegate.Remove yields null when the last
                // handler goes, which the null-conditional invoke relies on.
                EventHandler newEvent = this.contentVisibleChanged;
                EventHandler oldEvent;
                do
                {
                    oldEvent = newEvent;
                    EventHandler toBeInvoked = (EventHandler)System.Delegate.Remove(oldEvent, value);
                    newEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.contentVisibleChanged, toBeInvoked, oldEvent);
                } while ((object)newEvent != (object)oldEvent);
            }
        }

        /// <summary>
        /// Called when the visibility of the graph changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleViewGraphIsVisibleChanged(object sender, EventArgs e)
        {
            // The view is forwarded as sender, not this controller. Subscribers that need the
            // controller must capture it themselves.
            this.contentVisibleChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Gets the attached view.
        /// </summary>
        public IGraphView View
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.view;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the orientation of this graph can change.
        /// </summary>
        public virtual bool OrientationChangeAllowed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Derived controllers with a fixed layout override this to return false.
                return true;
            }
        }

        /// <summary>
        /// Performs automatic scaling of the graph.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Autoscale()
        {
            // Goes through Graph, so it needs InitializeView to have run.
            this.Graph.AutoScale();
        }

        /// <summary>
        /// Disposes of this instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Finalizes this instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~AbstractStackedGraphController()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Disposes of this instance.
        /// </summary>
        /// <param name="disposing">Indicates whether this instance is disposing.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // Ignore if already disposed
            if (this.disposed)
            {
                // Repeated calls, including the finalizer after an explicit Dispose that did not
                // suppress it, do nothing.
                return;
            }
            // Subscribers are dropped before the view is disposed, so a visibility change raised
            // while the view tears down reaches no one.
            this.contentVisibleChanged = null;

            // Dispose the view
            if (this.view != null)
            {
                this.view.Dispose();
            }
            // Set only after the view is disposed. Graph events raised during that call still pass
            // the disposed checks and use the view.
            this.disposed = true;

            // Skip finalize if managed
            if (disposing)
            {
                // Only the explicit Dispose path suppresses finalization. When the finalizer
                // itself is running, there is nothing left to suppress.
                GC.SuppressFinalize(this);
            }
        }
    }
}
