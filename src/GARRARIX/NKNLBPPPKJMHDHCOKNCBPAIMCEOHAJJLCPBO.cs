/*
 * An abstract Windows Forms user control that serves as a base for graph views. Subclasses supply
 * the graph, a desired minimum size, content visibility, a print type and whether printing is
 * allowed. They announce changes through three events, which they raise with the protected On
 * methods. Each event keeps its handlers in a private field that is updated with a
 * compare-and-swap loop, so subscribers added or removed from several threads are not lost.
 * Interface members forward to this class: the explicit Graph returns the public Graph, View
 * returns the control itself, and the explicit Name reads Tag.
 */
namespace GARRARIX
{
    using IXDAREN;
    using Fennoro.Apps.DisplayLog;
    using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    /// <summary>
    /// A derived control must implement the five abstract properties, and may override Autoscale,
    /// OrientationChangeAllowed and the On methods.
    /// </summary>
    public abstract class NKNLBPPPKJMHDHCOKNCBPAIMCEOHAJJLCPBO : UserControl, FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK, GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO, PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM, AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD, IDisposable
    {
        /// <summary>
        /// Handler lists for the three events; null means there are no subscribers, and Dispose
        /// sets each back to null.
        /// </summary>
        private EventHandler desiredMinSizeChanged;
        private EventHandler contentVisibleChanged;
        private EventHandler printAllowedChanged;
        /// <summary>
        /// Set by the first Dispose call so the handler lists are cleared once; later calls still
        /// reach base.Dispose.
        /// </summary>
        private bool disposed;
        
        public event EventHandler DesiredMinSizeChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                System.EventHandler eventHandler = this.desiredMinSizeChanged;
                System.EventHandler eventHandler2;
                // Retries until no other thread changed the field between the read and the swap.
                // CompareExchange stores value2 only if the field still equals eventHandler2 and
                // returns what it found, so a mismatch loops again with the newer list.
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.desiredMinSizeChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                System.EventHandler eventHandler = this.desiredMinSizeChanged;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Delegate.Remove takes out the last matching occurrence of value; an unknown
                    // handler leaves the list unchanged, and removing the only handler leaves
                    // null.
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.desiredMinSizeChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnMinSizeChanged()
        {
            // With no subscribers nothing is raised; otherwise each handler gets this control as
            // sender and EventArgs.Empty.
            if (this.desiredMinSizeChanged != null)
            {
                this.desiredMinSizeChanged(this, System.EventArgs.Empty);
            }
        }
        
        public event EventHandler ContentVisibleChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                System.EventHandler eventHandler = this.contentVisibleChanged;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.contentVisibleChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                System.EventHandler eventHandler = this.contentVisibleChanged;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.contentVisibleChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnContentVisibleChanged()
        {
            // Same raising pattern as OnMinSizeChanged; being protected virtual, a derived control
            // can override it to add work around the notification.
            if (this.contentVisibleChanged != null)
            {
                this.contentVisibleChanged(this, System.EventArgs.Empty);
            }
        }
        
        public event EventHandler PrintAllowedChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                System.EventHandler eventHandler = this.printAllowedChanged;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.printAllowedChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                System.EventHandler eventHandler = this.printAllowedChanged;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.printAllowedChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPrintAllowedChanged()
        {
            // Raises PrintAllowedChanged the same way, with EventArgs.Empty and no extra data, so
            // handlers must read PrintAllowed themselves.
            if (this.printAllowedChanged != null)
            {
                this.printAllowedChanged(this, System.EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Used by Autoscale and by the explicit interface Graph, so both depend on the derived
        /// control returning a usable graph here.
        /// </summary>
        public abstract Fennoro.Components.Graphing.Graph Graph { get; }
        
        public abstract System.Drawing.Size DesiredMinSize { get; }

        public abstract bool ContentVisible { get; }

        public abstract Fennoro.Apps.DisplayLog.PrintType PrintType { get; }

        public abstract bool PrintAllowed { get; }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Autoscale()
        {
            // Hands scaling to the graph; a derived view can override this to scale differently.
            this.Graph.AutoScale();
        }
        
        public virtual bool OrientationChangeAllowed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Allows orientation changes unless a derived view overrides this to return false.
                return true;
            }
        }
        
        /// <summary>
        /// Explicit interface member that returns the same object as the public Graph property.
        /// </summary>
        MELTALIO.JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK.Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Graph;
            }
        }
        
        public IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD View
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the control itself, which is possible because the class implements that
                // interface type.
                return this;
            }
        }
        
        string IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM.Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The as cast yields null when Tag is null or holds something other than a string,
                // so the interface name is null in those cases.
                return this.Tag as string;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (this.disposed == false)
            {
                // Dropping the handler lists releases the subscribers this control was holding, so
                // they are no longer referenced from here.
                this.desiredMinSizeChanged = null;
                this.contentVisibleChanged = null;
                this.printAllowedChanged = null;
                this.disposed = true;
            }
            // Runs on every call, including repeats, so the base control handles its own
            // repeated-dispose behaviour.
            base.Dispose(disposing);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected NKNLBPPPKJMHDHCOKNCBPAIMCEOHAJJLCPBO()
        {
            // This static call runs on every construction, before any derived constructor body.
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
