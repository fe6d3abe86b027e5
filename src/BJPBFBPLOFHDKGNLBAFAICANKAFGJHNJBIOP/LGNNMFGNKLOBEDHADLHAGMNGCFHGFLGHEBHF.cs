namespace BJPBFBPLOFHDKGNLBAFAICANKAFGJHNJBIOP
{
    /// <summary>
    /// The shear-wave printout under the name the print command uses: the seismic print document
    /// of the log, with the log's column table for its converters.
    /// </summary>
    public class LGNNMFGNKLOBEDHADLHAGMNGCFHGFLGHEBHF : Fennoro.Apps.DisplayLog.Seismic.SeismicPrintDoc
    {
        public LGNNMFGNKLOBEDHADLHAGMNGCFHGFLGHEBHF(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP log, DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columns, DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE registry)
            : base(log, new Fennoro.Apps.DisplayLog.Seismic.SeismicLog(log, columns), registry)
        {
        }
    }
}
