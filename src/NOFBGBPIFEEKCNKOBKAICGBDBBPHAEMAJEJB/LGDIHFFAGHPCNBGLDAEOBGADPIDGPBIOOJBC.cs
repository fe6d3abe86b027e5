using System.Windows.Forms;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// The shear-wave window of a shear-wave log: hosts the shear-wave plot (which takes this
    /// window's log when it is parented here) and gives its graph to the log and the document.
    /// </summary>
    public class LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC : Form
    {
        private readonly IBAPPCBIJEDNECNKMMEDPLMLCEKCEDPLKENI _plot;

        public LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC(GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN owner, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP log, DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB settings, DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE units)
        {
            EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA = log;
            Text = log.Name;
            ShowInTaskbar = false;
            _plot = new IBAPPCBIJEDNECNKMMEDPLMLCEKCEDPLKENI(log, settings, units) { Dock = DockStyle.Fill };
            ClientSize = _plot.DesiredMinSize;
            Controls.Add(_plot);
        }

        /// <summary>
        /// The shear-wave log this window shows.
        /// </summary>
        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA { get; }

        public MELTALIO.JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF Graph => _plot.Graph;
    }
}
