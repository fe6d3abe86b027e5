using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using DRARENEX;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The public interface of an MD+ core log file.
    /// </summary>
    public class KFCCCPLLKAMMMAHBLPPMCJOAEGBCNADNAGGH : 
        CALLETO.JEOFBDIOHMMMAIMFLJNFKMEFHKAEIEOHJHFJ,
        CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP,
        CALLETO.GKEGPMAAJMGLPNOJCJMBLJMBPDEOLKFHCIPJ,
        LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ,
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,
        OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON,
        INotifyPropertyChanged,
        IDisposable
    {
        /// <summary>
        /// Set only by NALHPOOIGBALFOFPHAPNCBJINFGCJICFGFMM; until that call, every member that
        /// forwards to the base log throws a NullReferenceException.
        /// </summary>
        private OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON baseLog;

        private AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<ColumnType,float>
            userBaseLines;

        private AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<ColumnType,PointF>
            userPeaks;

        private IDictionary<ColumnType,float> mlPeakOffsets;

        private readonly BNGOKHBEGPBCPDHKGIECGAJMJECJPIKKHECA parentLogCollection;

        /// <summary>
        /// Event handler of CompoundNameChanged.
        /// </summary>
        private EventHandler compoundNameChanged;

        /// <summary>
        /// Event handler of ConcentrationChanged.
        /// </summary>
        private EventHandler concentrationChanged;

        /// <summary>
        /// Event handler of FlowChanged.
        /// </summary>
        private EventHandler flowChanged;

        /// <summary>
        /// Event handler of MLPeakOffsetsChanged.
        /// </summary>
        private EventHandler mlPeakOffsetsChanged;

        private GraphLineProperties mlPlotProperties;

        /// <summary>
        /// Initializes a new LC-MS core log file.
        /// </summary>
        /// <param name="parentLogCollection">
        /// The collection of detectors logs.
        /// </param>
        public KFCCCPLLKAMMMAHBLPPMCJOAEGBCNADNAGGH(
            BNGOKHBEGPBCPDHKGIECGAJMJECJPIKKHECA parentLogCollection)
        {
            // Offsets start empty, so until UpdateMLPeakOffsets is called GetGraphOffset always
            // uses the base offset.
            this.mlPeakOffsets = CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.LCCPFCMCIMIMEHAHENAKFNOMLPDNHMDGGLFP<ColumnType, float>(
                new Dictionary<ColumnType, float>());
            this.parentLogCollection = parentLogCollection;
        }

        /// <summary>
        /// Initializes the log.
        /// </summary>
        /// <param name="parentLog">
        /// The log containing the log.
        /// </param>
        /// <returns>
        /// The log.
        /// </returns>
        public KFCCCPLLKAMMMAHBLPPMCJOAEGBCNADNAGGH NALHPOOIGBALFOFPHAPNCBJINFGCJICFGFMM(
            OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON parentLog)
        {
            if (parentLog == null)
            {
                // A null parent log is rejected before any field is touched, so a failed call
                // leaves this object unchanged.
                throw new ArgumentNullException();
            }

            // The base class is initialized from the parent log first, before the fields and event
            // hookups below are set.
            this.InitBaseLogCore(parentLog);
            this.baseLog = parentLog;
            // The wrapped dictionary is paired with float.NaN.
            this.userBaseLines =
                CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.NIGGLCGFGEPLOOIHNGEPHAGIJOMPGNKFFEOI<ColumnType, float>(
                    CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.NNHAPODNPBNOKENHEPKBDKABNOIMHJGHJJJP<ColumnType, float>(
                        new Dictionary<ColumnType, float>(), float.NaN));
            // User peaks are created with this.Peaks, which reads baseLog, so baseLog must be
            // assigned above before this line runs.
            this.userPeaks =
                CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.NIGGLCGFGEPLOOIHNGEPHAGIJOMPGNKFFEOI<ColumnType, PointF>(
                    CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.MEGHHPEIAFPFLJDNKOHDAAHMAIGNDFMCEPEH<ColumnType, PointF>(
                        new Dictionary<ColumnType, PointF>(), this.Peaks));
                
            
            // Changes made through this wrapper's setters go to the base log. They come back here
            // only through these subscriptions, which re-raise them with this object as the
            // sender.
            this.baseLog.CompoundNameChanged += this.OnBaseLogCompoundNameChanged;
            this.baseLog.ConcentrationChanged += this.OnBaseLogConcentrationChanged;
            this.baseLog.FlowChanged += this.OnBaseLogFlowChanged;

            // Registers this log with its collection only after it is fully set up, so the
            // collection never sees a half-initialized log.
            this.parentLogCollection.ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD(this);

            return this;
        }

        public void UpdateGraphAnnotations()
        {
            // Graph annotations are refreshed for the whole collection, not just this log.
            this.parentLogCollection.PHAOMLLONIHGBMCMMLLGKHMNGIHLPAJCMBCK();
        }

        /// <summary>
        /// Gets the user defined baselines.
        /// </summary>
        public AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<ColumnType, float> UserBaseLines 
        {
            get
            {
                return this.userBaseLines;
            }
        }

        /// <summary>
        /// Gets the user defined peak coordinates.
        /// </summary>
        public AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<ColumnType, PointF> UserPeaks
        {
            get
            {
                return this.userPeaks;
            }
        }

        /// <summary>
        /// Gets the offsets of the auto-positioned peaks.
        /// </summary>
        public IDictionary<ColumnType, float> MLPeakOffsets
        {
            get
            {
                return this.mlPeakOffsets;
            }
        }

        #region ILogCore members
        /// <summary>
        /// Gets the automatically calculated peak coordinates.
        /// </summary>
        public IDictionary<ColumnType, PointF> Peaks
        {
            get
            {
                return this.baseLog.Peaks;
            }
        }

        /// <summary>
        /// Gets the inf text of the log, which contains some meta information.
        /// </summary>
        public string InfText
        {
            get
            {
                return this.baseLog.InfText;
            }
        }

        /// <summary>
        /// Gets the date of the assay.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return this.baseLog.Date;
            }
        }

        public IDetectorList Detectors
        {
            get
            {
                return this.baseLog.Detectors;
            }
        }

        /// <summary>
        /// Sets the detectors and the parent log.
        /// </summary>
        /// <param name="detectors">
        /// The collection of detectors.
        /// </param>
        /// <param name="parentLog">
        /// The log container containing this log.
        /// </param>
        /// <returns>
        /// The current log.
        /// </returns>
        public OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON InitDetectorsAndParent(
            IDetectorList detectors,
            GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD parentLog)
        {
            // Returns this wrapper rather than the base log, so chained calls keep going through
            // the wrapper.
            this.baseLog.InitDetectorsAndParent(detectors, parentLog);
            return this;
        }

        /// <summary>
        /// Gets the log collection that the log belongs to.
        /// </summary>
        public GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD ParentLog
        {
            get
            {
                return this.baseLog.ParentLog;
            }
        }


        /// <summary>
        /// Gets/sets the compound name that the log is attributed to.
        /// </summary>
        public string CompoundName 
        {
            get
            {
                return this.baseLog.CompoundName;
            }

            set
            {
                this.baseLog.CompoundName = value;
            }
        }

        /// <summary>
        /// Occurs when the value of CompoundName is changed.
        /// </summary>
        public event EventHandler CompoundNameChanged
        {
            // Lock-free subscription: the combined delegate is stored only if the field still
            // holds the value that was read. Otherwise the loop retries with the newer value, so
            // concurrent adds are not lost.
            add
            {
                EventHandler handler = this.compoundNameChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.compoundNameChanged, value2, handler2);
                }
                while (handler != handler2);
            }
            // Same retry scheme as add. Removing a handler that was never added leaves the list
            // unchanged.
            remove
            {
                EventHandler handler = this.compoundNameChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.compoundNameChanged, value2, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// Raises the CompoundNameChanged event.
        /// </summary>
        protected virtual void OnCompoundNameChanged()
        {
            // The field is read twice, so a handler removed between the check and the call can
            // still lead to a null invocation when this is called from more than one thread.
            if (this.compoundNameChanged != null)
            {
                //Tohle tady pořád zůstává, protože jinak může dojít ke stavu, kdy se handler změnil při textchanged v analitu
                this.compoundNameChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets/sets concentration of the log.
        /// </summary>
        public string Concentration
        {
            get
            {
                return this.baseLog.Concentration;
            }

            set
            {
                this.baseLog.Concentration = value;
            }
        }

        /// <summary>
        /// Occurs when the value of Concentration is changed.
        /// </summary>
        public event EventHandler ConcentrationChanged
        {
            // Same compare-and-swap retry as CompoundNameChanged.
            add
            {
                EventHandler handler = this.concentrationChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.concentrationChanged, value2, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                EventHandler handler = this.concentrationChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.concentrationChanged, value2, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// Raises the ConcentrationChanged event.
        /// </summary>
        protected virtual void OnConcentrationChanged()
        {
            if (this.concentrationChanged != null)
            {
                //Tohle tady pořád zůstává, protože jinak může dojít ke stavu, kdy se handler změnil při textchanged v analitu
                this.concentrationChanged(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Gets/sets the flow-rate of the log.
        /// </summary>
        public string Flow
        {
            get
            {
                return this.baseLog.Flow;
            }

            set
            {
                this.baseLog.Flow = value;
            }
        }
        
        /// <summary>
        /// Occurs when the value of Flow is changed.
        /// </summary>
        public event EventHandler FlowChanged
        {
            // Same compare-and-swap retry as CompoundNameChanged.
            add
            {
                EventHandler handler = this.flowChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.flowChanged, value2, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                EventHandler handler = this.flowChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.flowChanged, value2, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// Raises the FlowChanged event.
        /// </summary>
        protected virtual void OnFlowChanged()
        {
            if (this.flowChanged != null)
            {
                //Tohle tady pořád zůstává, protože jinak může dojít ke stavu, kdy se handler změnil při textchanged v analitu
                this.flowChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Clears the Machine-Learned peak offsets.
        /// </summary>
        public void ClearMLPeakOffsets()
        {
            // A new dictionary replaces the old one rather than clearing it, so a caller still
            // holding the old MLPeakOffsets instance keeps the previous values.
            this.mlPeakOffsets = CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.LCCPFCMCIMIMEHAHENAKFNOMLPDNHMDGGLFP<ColumnType, float>(
                new Dictionary<ColumnType, float>());
            this.OnMLPeakOffsetsChanged();
        }

        /// <summary>
        /// Updates the Machine-Learned peak offsets.
        /// </summary>
        /// <param name="baseLog">
        /// The baseline containing the <see cref="OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON"/> object.
        /// </param>
        public void UpdateMLPeakOffsets(OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON baseLog)
        {
            // A null reference log leaves no offsets and still raises MLPeakOffsetsChanged, so
            // listeners redraw without alignment.
            if (baseLog == null)
            {
                this.ClearMLPeakOffsets();
                return;
            }

            // A column with no peak in one of the logs counts as time 0 there, so a column known
            // to only one log gets that log's peak time as its offset: the reference time itself,
            // or the negated time of this log.
            Func<IDictionary<ColumnType, PointF>, ColumnType, float>
                getTimeOrZero = (d, ct) => (d.ContainsKey(ct))
                    ? d[ct].X
                    : 0;

            // Each column present in either log gets an entry, so the key set is the union of both
            // peak key sets and Distinct keeps ToDictionary from throwing on shared columns. For
            // example, a reference peak at 5.2 and this log's peak at 4.9 give an offset of 0.3
            // for that column.
            this.mlPeakOffsets = CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.LCCPFCMCIMIMEHAHENAKFNOMLPDNHMDGGLFP<ColumnType, float>(
                baseLog.Peaks.Keys.Concat(this.Peaks.Keys)
                .Distinct()
                .Select(ct =>
                    new
                    {
                        Col = ct,
                        //t_baseline - t_log; if the log's peak is shifted to the left, the difference is positive -> increase peak window
                        Ofs = (getTimeOrZero(baseLog.Peaks, ct) - getTimeOrZero(this.Peaks, ct))
                    })
                .ToDictionary(r => r.Col, r => r.Ofs));
            this.OnMLPeakOffsetsChanged();
        }

        /// <summary>
        /// Occurs when the Machine-Learned peak offsets are changed.
        /// </summary>
        public event EventHandler MLPeakOffsetsChanged
        {
            // Same compare-and-swap retry as CompoundNameChanged.
            add
            {
                EventHandler handler = this.mlPeakOffsetsChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.mlPeakOffsetsChanged, value2, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                EventHandler handler = this.mlPeakOffsetsChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.mlPeakOffsetsChanged, value2, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// Raises the MLPeakOffsetsChanged event.
        /// </summary>
        protected virtual void OnMLPeakOffsetsChanged()
        {
            if (this.mlPeakOffsetsChanged != null)
            {
                //Tohle tady pořád zůstává, protože jinak může dojít ke stavu, kdy se handler změnil při textchanged v analitu
                this.mlPeakOffsetsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the graph line properties.
        /// </summary>
        public GraphLineProperties MLPlotProperties
        {
            get
            {
                return this.mlPlotProperties;
            }
            // Only stored here; nothing in this class reads it.
            set
            {
                this.mlPlotProperties = value;
            }
        }

        /// <summary>
        /// Shifts a column's graph sideways by its peak offset so it lines up with the reference
        /// log. Data that is not of type FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ, or a column with no
        /// stored offset, falls back to the base offset. The vertical shift is always 0.
        /// </summary>
        protected override PointF GetGraphOffset(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD chData)
        {
            FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ hsd = chData as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;

            return (hsd == null || !this.mlPeakOffsets.ContainsKey(hsd.ColumnType))
                ? base.GetGraphOffset(chData)
                : new PointF(this.mlPeakOffsets[hsd.ColumnType], 0);
        }

        /// <summary>
        /// Re-raises the base log's event with this wrapper as the sender.
        /// </summary>
        private void OnBaseLogCompoundNameChanged(object sender, EventArgs e)
        {
            this.OnCompoundNameChanged();
        }

        private void OnBaseLogConcentrationChanged(object sender, EventArgs e)
        {
            this.OnConcentrationChanged();
        }

        private void OnBaseLogFlowChanged(object sender, EventArgs e)
        {
            this.OnFlowChanged();
        }
    }
}
