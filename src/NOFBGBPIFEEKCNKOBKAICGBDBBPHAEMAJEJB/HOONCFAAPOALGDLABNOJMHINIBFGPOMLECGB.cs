namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// Drives a footer options panel: binds to it once, loads the document's footer (and the info
    /// file's, if any), and gives the chosen footer back, writing it into the document on apply.
    /// </summary>
    public interface HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB
    {
        HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB InitializeView(JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP view);

        void OGCONPKAMKNKJHDCPIHEBPGKIJMCGJJPBHFC(GARRARIX.DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN nfoData);

        GARRARIX.DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN FIDKLNDGCDHADJEHDJAOGHCODJNGJCBNKCIH(bool apply);
    }
}
