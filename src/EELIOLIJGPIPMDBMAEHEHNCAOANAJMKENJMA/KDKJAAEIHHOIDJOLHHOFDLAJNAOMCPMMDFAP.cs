namespace EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA
{
    /// <summary>
    /// The calibration of one optical channel. A log without a calibration entry for a channel
    /// uses the default one: no colour-correction filter, no threshold cutoff, no title.
    /// </summary>
    public class KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP : OIENMBLBGPODKGIBKHPDBAMICILFDMDIINDH
    {
        /// <summary>The default calibration shared by channels that have none.</summary>
        public static readonly KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP BNEDGELLPKCOACJHOKOPJOLFELEAOCOFFGPF = new KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP();

        private readonly byte[,,] filter;
        private readonly int thresholdCutoff;
        private readonly string title;

        public KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP()
            : this(null, 0, string.Empty)
        {
        }

        public KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP(byte[,,] filter, int thresholdCutoff, string title)
        {
            this.filter = filter;
            this.thresholdCutoff = thresholdCutoff;
            this.title = title;
        }

        /// <summary>A new default calibration.</summary>
        public static KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP KFIKOJBADBMFKGJCAPOJINABLAJCGCLOIOMA()
        {
            return new KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP();
        }

        public byte[,,] KGCNKDCLJJAAPOOHECCEAGKAMODMKPCDLMAI()
        {
            return filter;
        }

        public int IDNOOHAOJCHFIGKJABOPPGMJBMNGLBDOJAAM()
        {
            return thresholdCutoff;
        }

        public string EBCEGJOOJGGJIJNBCFKIEKMDKMIFHGNDCOOC()
        {
            return title;
        }
    }
}
