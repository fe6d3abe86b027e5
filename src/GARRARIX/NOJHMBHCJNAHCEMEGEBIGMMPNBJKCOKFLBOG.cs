/*
 * Holds a required multi log together with optional pre and post log values and a stacked line
 * graph reference. The pre and post log fields carry name attributes, while the multi log and the
 * disposed flag are marked NonSerialized. Serialization goes through GetObjectData, which hands
 * this object and its type to a helper. Disposal clears the pre and post logs through their
 * setters and then sets the disposed flag, so later sets and serialization throw
 * ObjectDisposedException.
 */
namespace GARRARIX
{
    using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
    using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [Serializable]
    public class NOJHMBHCJNAHCEMEGEBIGMMPNBJKCOKFLBOG : NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI, IDisposable, ISerializable
    {
        /// <summary>
        /// Set only in the constructor and readonly, so MultiLog never changes after construction.
        /// </summary>
        [NonSerialized]
        private readonly EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD multiLog;
        [NonSerialized]
        private bool disposed;

        [GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBH("preLog")]
        private LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ preLog;
        [GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBH("postLog")]
        private LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ postLog;
        private Fennoro.Components.Graphing.IStackedLineGraph stackedLineGraph;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NOJHMBHCJNAHCEMEGEBIGMMPNBJKCOKFLBOG(EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD multiLog)
        {
            // A null multi log is rejected at construction, so MultiLog never returns null on a
            // normally built instance.
            if (multiLog == null)
            {
                throw new ArgumentNullException();
            }
            this.multiLog = multiLog;
        }

        public LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ PreLog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return preLog;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Sets throw once disposed, but the getters keep working and return the values
                // cleared during disposal.
                if (disposed)
                {
                    throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x6164));
                }
                preLog = value;
            }
        }

        public LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ PostLog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return postLog;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x618E));
                }
                postLog = value;
            }
        }

        public EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD MultiLog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return multiLog;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Fennoro.Components.Graphing.IStackedLineGraph FMANBAHPBCHBBGPCPMHEONJOIHJOMHGKANDH()
        {
            return stackedLineGraph;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HCLBGEMBDPKLNKFJIFOAMPMFDJLBNDDOHBJK(Fennoro.Components.Graphing.IStackedLineGraph graph)
        {
            stackedLineGraph = graph;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x61B8));
            }
            // Passes its own type explicitly, so the helper gets this class even when a subclass
            // overrides this method and calls it.
            HGNHJHCFAJFHBMDDMMFJANPGMBOAPLKKNBNP.AIPALNOBHECNHICHLBGPDFBBFJGMGGEKIMFN(this, typeof(NOJHMBHCJNAHCEMEGEBIGMMPNBJKCOKFLBOG), info, context);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~NOJHMBHCJNAHCEMEGEBIGMMPNBJKCOKFLBOG()
        {
            // Reached only if Dispose was not called, since Dispose(true) suppresses finalization.
            Dispose(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            // These setters must run before disposed is set to true; in the other order, both
            // setters would throw ObjectDisposedException.
            PreLog = null;
            PostLog = null;
            disposed = true;
            // On the finalizer path the object is already being finalized, so suppressing
            // finalization is needed only on the explicit Dispose path.
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }
    }
}
