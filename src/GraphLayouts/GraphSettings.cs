using System;
using System.Runtime.Serialization;

namespace GraphLayouts
{
    /// <summary>
    /// Base of the saved settings of a graph. AttachToGraph with attach true captures the graph's
    /// current settings, with attach false writes the stored ones back; while attached the settings
    /// follow the graph's changes. IsInitialized tells whether settings were captured or read yet.
    /// </summary>
    [Serializable]
    public abstract class GraphSettings : IGraphSettings, ISerializable, IDisposable
    {
        [NonSerialized]
        private object graph;

        [NonSerialized]
        private bool disposed;

        private bool isInitialized;

        protected GraphSettings()
        {
        }

        protected GraphSettings(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.Instance.ReadFields(this, typeof(GraphSettings), info, context);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.Instance.WriteFields(this, typeof(GraphSettings), info, context);
        }

        /// <summary>The graph attached to, or null.</summary>
        public object Graph
        {
            get { return graph; }
        }

        public bool IsInitialized
        {
            get { return isInitialized; }
        }

        /// <summary>
        /// Leaves the graph attached before, then attaches to the given one. Restoring (attach
        /// false) needs stored settings.
        /// </summary>
        protected void AttachToGraphOriginal(object graph, bool attach)
        {
            if (disposed)
                throw new ObjectDisposedException(GetType().Name);
            if (graph == null)
                throw new ArgumentNullException("graph");
            if (!attach && !isInitialized)
                throw new InvalidOperationException();
            if (this.graph != null)
                DetachFromGraph();
            this.graph = graph;
            isInitialized = true;
        }

        public virtual void DetachFromGraph()
        {
            graph = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing && graph != null)
                DetachFromGraph();
            disposed = true;
        }
    }
}
