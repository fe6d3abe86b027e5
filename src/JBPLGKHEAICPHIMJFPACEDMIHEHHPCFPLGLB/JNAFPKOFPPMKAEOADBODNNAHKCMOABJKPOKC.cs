using System.Windows.Forms;

namespace JBPLGKHEAICPHIMJFPACEDMIHEHHPCFPLGLB
{
    /// <summary>
    /// The answer of the input box: the button that closed it, the text entered and the state of
    /// its check box.
    /// </summary>
    public class JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC
    {
        public DialogResult CBGCKLCPILKMIECICDPFGOLMMAGHFMJGGKOJ { get; set; }

        public string KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK { get; set; }

        public bool MFEGPJPGJGAGIOIOFFAKJPHILJHBDEADGFDO { get; set; }
    }
}
