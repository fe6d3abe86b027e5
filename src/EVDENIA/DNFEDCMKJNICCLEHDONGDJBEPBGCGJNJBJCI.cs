/*
 * Loads a log through a provider and hands it to a graph host as its log graph. The host must be
 * set once through HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI before Execute or the single-argument
 * EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN is called, because both read it without a null check. The
 * other methods only forward to the provider and never touch the host.
 */
using System;
using System.Collections.Generic;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC;
using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

namespace EVDENIA
{
    public class DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        /// <summary>
        /// Null until HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI sets it, and it cannot be replaced after
        /// that.
        /// </summary>
        private OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK graphHost;

        private readonly ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO logProvider;

        public override string Caption
        {
            get
            {
                return FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(46768);
            }
        }

        public DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI(ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException();
            }

            this.logProvider = provider;
        }

        /// <summary>
        /// This setter works only once. A second call throws InvalidOperationException, even with
        /// the same host, and a null host throws ArgumentNullException. It returns this so the call
        /// can be chained onto the constructor.
        /// </summary>
        public DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK host)
        {
            if (this.graphHost != null)
            {
                throw new InvalidOperationException();
            }

            if (host == null)
            {
                throw new ArgumentNullException();
            }

            this.graphHost = host;
            return this;
        }

        public override void Execute()
        {
            FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH logBase = this.logProvider.ShowOpenSingle();
            // If the open prompt returns null, the host's current log graph stays as it was.
            if (logBase != null)
            {
                if (this.graphHost.Graph.ElevationMode)
                {
                    // In elevation mode, this call runs before LogGraph is assigned. Its last
                    // argument is true only when the X axis unit text matches the string looked up
                    // by key.
                    HEPGGEBLNHHCGGFAJNMMFHGCHOKDPOKBENCF
                        .AFCNJHELJOKNIOODDJMDKKCOFLGNMHEFFMOO(
                            logBase.Name,
                            logBase.FilePath,
                            logBase.InfText,
                            this.graphHost.Graph.XAxis.UnitText == FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(46786));
                }

                this.graphHost.LogGraph = logBase;
            }
        }

        /// <summary>
        /// This follows the same steps as Execute, but the log comes from the path rather than from
        /// a prompt. If the path does not give a log, nothing changes.
        /// </summary>
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(string path)
        {
            FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH logBase = this.logProvider.GetLogFromPath(path);
            if (logBase != null)
            {
                if (this.graphHost.Graph.ElevationMode)
                {
                    HEPGGEBLNHHCGGFAJNMMFHGCHOKDPOKBENCF
                       .AFCNJHELJOKNIOODDJMDKKCOFLGNMHEFFMOO(
                           logBase.Name,
                           logBase.FilePath,
                           logBase.InfText,
                           this.graphHost.Graph.XAxis.UnitText == FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(46792));
                }

                this.graphHost.LogGraph = logBase;
            }
        }

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH PLONAMNKPLGKGGFFCJMCLGAAODOLKMOCDBPI(string path)
        {
            return this.logProvider.GetLogFromPath(path);
        }

        public IEnumerable<string> CIIDBPGCKGAKOIDPEEEECIOOHNHNMFLHGDLK()
        {
            return this.logProvider.ShowGetLogPaths();
        }

        /// <summary>
        /// The log is filled only when the provider returns one, so the caller's existing value
        /// survives a null result. The graph host is never read here.
        /// </summary>
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(string path, ref IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH log)
        {
            FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH logBase = this.logProvider.GetLogFromPath(path);
            if (logBase != null)
            {
                log = logBase;
            }
        }
    }
}
