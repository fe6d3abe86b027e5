using System;
using System.Windows.Forms;

namespace KFIEGHBOBGBFFBAJFPILFMMHCPNDCCJIGFDA
{
    /// <summary>
    /// One page of the wizard window: its Text is the page title and its MinimumSize the room it
    /// needs. The wizard calls CMJAMPIA… when the page becomes active and lays itself out again
    /// when the page raises IPJKEPAN….
    /// </summary>
    public class NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE : UserControl
    {
        /// <summary>
        /// Raised when the page's title or size needs change.
        /// </summary>
        public event EventHandler IPJKEPANOFEFPDOMLNPKBONPEKAPKGLJFKKE;

        /// <summary>
        /// Called by the wizard as the page is shown; puts the focus on the page's first control.
        /// </summary>
        public virtual void CMJAMPIAHKGJIGFJHOFPAAMNMAJAGIFPEPLG()
        {
            SelectNextControl(null, true, true, true, false);
        }

        protected virtual void OnPageChanged()
        {
            IPJKEPANOFEFPDOMLNPKBONPEKAPKGLJFKKE?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnPageChanged();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            OnPageChanged();
        }
    }
}
