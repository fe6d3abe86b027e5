using System.Windows.Forms;

namespace GARRARIX
{
    /// <summary>
    /// What the value-type chooser JJBJHPCN… returns: how the dialog closed, its extra option and
    /// the indices of the checked value types.
    /// </summary>
    public class ELPLICKKDAJOHHJJBPFNFDONHJAKFKPBJOLC
    {
        public DialogResult KALGHDHGCPKCBAKBHIHAAHACFJOLPIINPNEN;
        public bool OLHIJODOPEJAHMLNAMEBPNJBCCDIFIMADNLC;
        public int[] CDJCCJMPPEDPLDMJJJJMGCENGLKEELCDIPLB;
    }
}
