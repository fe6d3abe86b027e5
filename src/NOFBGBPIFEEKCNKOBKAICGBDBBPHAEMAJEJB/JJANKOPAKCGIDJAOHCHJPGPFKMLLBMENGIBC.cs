namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// The print-options dialog as the options controller drives it: what to offer for the print
    /// type, the values chosen, and the footer options shown inside it.
    /// </summary>
    public interface JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC
    {
        Fennoro.Apps.DisplayLog.PrintType Type { get; set; }

        bool GraphsPerPageVisible { get; set; }

        int MaxGraphsPerPage { get; set; }

        int GraphsPerPage { get; set; }

        bool IncludeInfFilesVisible { get; set; }

        bool IncludeInfFiles { get; set; }

        string InfFileTypeName { get; set; }

        bool MultipleInfFiles { get; set; }

        bool IncludeAllDissipationTestsVisible { get; set; }

        bool IncludeAllDissipationTests { get; set; }

        string[] AllowedValueTypes { get; set; }

        bool BatchPrint { get; set; }

        Fennoro.Components.Graphing.AxisScalingOption BatchXAxisScaling { get; }

        Fennoro.Components.Graphing.AxisScalingOption BatchYAxisScaling { get; }

        bool PrePostResponseLandscape { get; }

        int[] PrePostResponseDetectors { get; }

        JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP FooterOptions { get; }

        /// <summary>
        /// Shows the dialog modally; true when the user confirmed.
        /// </summary>
        bool Show();
    }
}
