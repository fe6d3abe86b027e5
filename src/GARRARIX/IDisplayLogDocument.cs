using Fennoro.Apps.DisplayLog.Log;
using Fennoro.Log.Graph;

namespace GARRARIX
{
    using System;
    using System.Drawing;
    using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;
    using DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM;

    /// <summary>
    /// Document holding all logs that are open at once, plus report header details and the logo.
    /// </summary>
    public interface IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN : IDisposable, IPropertiesEditorOwner
    {
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM Overlay { get; }
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII CrossSection { get; }

        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        /// <value>The name of the company.</value>
        string Company { get; set; }

        /// <summary>
        /// Gets or sets the project ID of the log.
        /// </summary>
        /// <value>The project ID.</value>
        string ProjectID { get; set; }

        /// <summary>
        /// Gets or sets the name of the operator.
        /// </summary>
        /// <value>The name of the operator.</value>
        string Operator { get; set; }

        /// <summary>
        /// Gets or sets the client name.
        /// </summary>
        /// <value>The client.</value>
        string Client { get; set; }

        /// <summary>
        /// Gets or sets a the company logo.
        /// </summary>
        Image Logo { get; set; }

        /// <summary>
        /// Pre and post response test logs of this document.
        /// </summary>
        NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI MipResponse { get; }

        MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK ShearWaveGraph { get; }

        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP HptSwlDoc { get; }
        /// <summary>
        /// True once HptSwlDoc has been created; watch HptSwlDocCreatedChanged to learn when this
        /// changes.
        /// </summary>
        bool HptSwlDocCreated { get; }

        event EventHandler HptSwlDocCreatedChanged;

        /// <summary>
        /// Current dataset; replacing it raises SLDataSetChanged.
        /// </summary>
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH SLDataSet
        {
            get;
            set;
        }
        event EventHandler SLDataSetChanged;

        /// <summary>
        /// Searches the active document of this instance to find a log
        /// that matches the supplied detector data.
        /// </summary>
        /// <param name="detector">
        /// Detector type to match.
        /// </param>
        /// <returns></returns>
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH FindMatchingLog(DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG detector);

        /// <summary>
        /// Lets callers check for disposal before using the document.
        /// </summary>
        bool IsDisposed();
    }
}
