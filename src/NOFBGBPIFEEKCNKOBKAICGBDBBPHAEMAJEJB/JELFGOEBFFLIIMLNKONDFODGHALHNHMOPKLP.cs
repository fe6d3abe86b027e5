using Fennoro.Apps.DisplayLog.UI;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// The report-footer options panel: where the footer text comes from, the four texts, the
    /// logo and its change/reset commands.
    /// </summary>
    public interface JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP : IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD, System.ComponentModel.INotifyPropertyChanged
    {
        bool SourceVisible { get; set; }

        bool TextEntryAllowed { get; set; }

        FooterDataSource Source { get; set; }

        string Company { get; set; }

        string ProjectId { get; set; }

        string Operator { get; set; }

        string Client { get; set; }

        System.Drawing.Image Logo { get; set; }

        CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO ResetLogoCommand { get; set; }

        CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO ChangeLogoCommand { get; set; }
    }
}
