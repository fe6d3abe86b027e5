namespace MELTALIO
{
    /// <summary>
    /// What the user may do on a graph through its menus and mouse: per axis, per line, on the
    /// graph areas of a stack, autoscaling and the properties dialogs. Everything is allowed until
    /// a flag is cleared. A stacked graph's graphs use the stack's permissions.
    /// </summary>
    public partial class OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO
    {
        public OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO()
        {
            XAxisPrimaryPermissions = new NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI();
            XAxisSecondaryPermissions = new NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI();
            YAxisPrimaryPermissions = new NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI();
            YAxisSecondaryPermissions = new NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI();
            LinePermissions = new KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL();
            GraphAreaPermissions = new MPBICMJOKOPGDJOIAJLCAPNGIIFALNLFHAHK();
            AutoScale = true;
            PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = true;
            JOHCEADECIHNCALPEMLFHMNMLPOOEHIIANCO = true;
            BMAJFPENMNFLOKOMODHOFEPEGDMAEHCCEIAD = true;
            primaryItems = new NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ();
            secondaryItems = new NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ();
        }

        public NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI XAxisPrimaryPermissions { get; set; }
        public NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI XAxisSecondaryPermissions { get; set; }
        public NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI YAxisPrimaryPermissions { get; set; }
        public NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI YAxisSecondaryPermissions { get; set; }

        /// <summary>
        /// The line menu items (show line, points, fill, move, remove, properties).
        /// </summary>
        public KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL LinePermissions { get; set; }

        /// <summary>
        /// Moving, removing and resizing the graphs of a stack.
        /// </summary>
        public MPBICMJOKOPGDJOIAJLCAPNGIIFALNLFHAHK GraphAreaPermissions { get; set; }

        public bool AutoScale;

        /// <summary>
        /// The graph properties item.
        /// </summary>
        public bool PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG;

        /// <summary>
        /// Two further graph menu flags (plain flags like those of the item sets; the SWL and HPT dissipation views clear them).
        /// </summary>
        public bool JOHCEADECIHNCALPEMLFHMNMLPOOEHIIANCO, BMAJFPENMNFLOKOMODHOFEPEGDMAEHCCEIAD;

        public bool AKFDNEBCDNCMLIDFCLNDNEFKNHADLIMFJKEL = true, DOGGFLJCEOMILAHLCILNLBENMJEGEEBMDDNN = true;

        private readonly NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ primaryItems, secondaryItems;

        /// <summary>The X and Y primary axis permissions, the line permissions and the two item sets, as the views read them.</summary>
        public NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI LGOOFCBMLHKBCAHDGJGBIAGCOBGBCODNMLPP() { return XAxisPrimaryPermissions; }
        public NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI KDKPEIKKFKMMFIBJIBPGFNLOHMIBBBFOIOJA() { return YAxisPrimaryPermissions; }
        public KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL() { return LinePermissions; }
        public NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ PGHHLABJLCKPEBIJKAMGHMIMCEKIPCBLJAIP() { return primaryItems; }
        public NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ FHEDNPKOOGOGNDJPJPIBLLALOPPKFNNGNFOA() { return secondaryItems; }

        /// <summary>
        /// Graph borders of a stack may be dragged.
        /// </summary>
        public bool CanResizeGraphs
        {
            get { return GraphAreaPermissions.MPEMEPNEBNLNPHDBOAIKPGGOIFDBHHLEMEOG; }
        }

        /// <summary>
        /// The permissions in force for this graph.
        /// </summary>
        public OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO GetCurrent()
        {
            return this;
        }
    }
}
