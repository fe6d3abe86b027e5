/*
 * Declares a response graph that is itself also a response object, holding user-set baselines and
 * peaks per column type plus a map of ML peak offsets. The offsets can be cleared or updated from
 * another response object, a change is announced through MLPeakOffsetsChanged, and
 * MLPlotProperties holds the line properties for the ML plot.
 */
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using DRARENEX;
using CALLETO;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ :
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,
        JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP,
        GKEGPMAAJMGLPNOJCJMBLJMBPDEOLKFHCIPJ,
        OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON,
        INotifyPropertyChanged,
        IDisposable
    {
        AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<ColumnType, float> UserBaseLines
        {
            get;
        }
        /* used when different generation EMA columns must be written
         * * to the predicted trace visually */
        AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<ColumnType, PointF> UserPeaks
        {
            get;
        }
        /// <summary>
        /// Keyed by ColumnType like UserBaseLines and UserPeaks, so one column key looks up all
        /// three.
        /// </summary>
        IDictionary<ColumnType, float> MLPeakOffsets
        {
            get;
        }
        void UpdateGraphAnnotations();
        void ClearMLPeakOffsets();
        void UpdateMLPeakOffsets(OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON p0);
        event EventHandler MLPeakOffsetsChanged;
        GraphLineProperties MLPlotProperties
        {
            get;
            set;
        }

    }
}
