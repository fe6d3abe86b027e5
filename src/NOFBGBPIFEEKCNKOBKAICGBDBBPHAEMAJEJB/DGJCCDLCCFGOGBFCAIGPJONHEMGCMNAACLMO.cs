using System.Collections.Generic;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// The log-data export dialog: the value types offered and chosen, and the target file.
    /// Show returns false when the user cancels.
    /// </summary>
    public interface DGJCCDLCCFGOGBFCAIGPJONHEMGCMNAACLMO
    {
        IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> AvailableTypes { get; set; }

        IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> SelectedTypes { get; set; }

        string Filename { get; }

        bool Show();
    }
}
