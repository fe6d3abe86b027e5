namespace MELTALIO
{
    /// <summary>
    /// The setters a form designer calls (the averaging form's InitializeComponent hands every
    /// permission object over, freshly made, so all stays allowed).
    /// </summary>
    public partial class OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO
    {
        /// <summary>The axis items of the scale suspension, the printout, mouse editing and the marker options.</summary>
        public NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ SuspendScalePermissions, PrintoutPermissions, MouseEditPermissions, MarkerOptionPermissions;

        /// <summary>The grid's axis permissions.</summary>
        public NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI Grid { get; set; }

        public void CINEJIEMNODJGKFIKHLPKCNAPPOACIMKJEGD(NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ value) { SuspendScalePermissions = value; }
        public void LNHLJHKDLMIFAFBMBHFDNKLKFFDBMBDMNBAM(NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ value) { PrintoutPermissions = value; }
        public void PHFOEGPCKJPOIIBBCGHAMDFCIGJOMHELPJGK(KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL value) { LinePermissions = value; }
        public void JLEIJEJHALGHGBKEKHPGLDMHPGGNBACMDJMI(MPBICMJOKOPGDJOIAJLCAPNGIIFALNLFHAHK value) { GraphAreaPermissions = value; }
        public void PGEALONOMBHMOBEACIODIDIGKOGLFEJPMIIN(NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ value) { MouseEditPermissions = value; }
        public void CAHIIKJOBJICJBKPHICOLCEDCNHKCILBINOC(NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ value) { MarkerOptionPermissions = value; }
    }
}
