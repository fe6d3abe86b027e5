/*
 * Sets up a log for the Hpt and HptPermeameter log types only, building on a base log with extra
 * hydrostatic, dissipation and atmospheric pressure data. InitLog checks the log type, runs the
 * base setup, then initializes the atmospheric psi calculator, fetches the dissipation log and
 * finally builds the hydrostatic data from a factory. DissipationLog and HydrostaticData stay null
 * until InitLog has run. Change notices from the calculator are raised again as this object's
 * AtmosphericPsiChanged event, and the RSP members pass straight through to the calculator.
 */
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    using Fennoro.Log.Data;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class JEHKDOIHEFLOBMGLOGBNPOLJBLBBNMKMLDOI : LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
    {
        private readonly Func<FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF> hydrostaticDataFactory;
        private IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF hydrostaticData;
        private readonly IDissipationLogReader applicationSettingsProvider;
        /// <summary>
        /// Null until InitLog assigns it; each InitLog call replaces it.
        /// </summary>
        private NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK dissipationLog;
        /// <summary>
        /// Filled once by the static constructor and wrapped read-only, so it cannot change at
        /// runtime.
        /// </summary>
        private static IList<LogType> supportedLogTypes;
        private readonly BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC atmosphericPsiCalculator;

        #region Constructors

        public JEHKDOIHEFLOBMGLOGBNPOLJBLBBNMKMLDOI(
            Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, DRARENEX.PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory,
            Func<FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF> hydrostaticDataFactory,
            NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN logLineRepository,
            IDissipationLogReader applicationSettingsProvider,
            BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC atmosphericPsiCalculator)
            : base(dataTableFactory, logLineRepository)
        {
            // Only these three are checked here; the exception carries no parameter name, so it
            // does not say which argument was null.
            if (hydrostaticDataFactory == null ||
                applicationSettingsProvider == null ||
                atmosphericPsiCalculator == null)
            {
                throw new ArgumentNullException();
            }
            this.hydrostaticDataFactory = hydrostaticDataFactory;
            this.applicationSettingsProvider = applicationSettingsProvider;
            this.atmosphericPsiCalculator = atmosphericPsiCalculator;
            // The subscription is made at construction, so psi changes are forwarded even before
            // InitLog runs.
            this.atmosphericPsiCalculator.AtmosphericPsiChanged += AtmosphericPsiCalculatorOnAtmosphericPsiChanged;
        }
        #endregion Constructors

        #region Methods - IHydrostaticLog.

        public override void InitLog(
            string logID,
            DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logInfo,
            string infText,
            string projectFileName,
            string specification)
        {
            // The log type is checked before the base setup runs, so an unsupported type throws
            // before anything is initialized.
            if (!(supportedLogTypes.Contains(logInfo.LogType)))
                throw new ArgumentException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54312));

            base.InitLog(logID, logInfo, infText, projectFileName, specification);
            // Must follow the base call, because it reads InfText, which that call is expected to
            // have set.
            this.atmosphericPsiCalculator.Initialize(logID, this.InfText, GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP());
            this.dissipationLog = 
                this.applicationSettingsProvider.HHDNGPGKIIPCGHCNHAFCAOFEMCHCMDPICLEL(logID, this, GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP());
            // Built last and given this log, so the factory sees the state set by the earlier
            // steps.
            this.hydrostaticData = this.hydrostaticDataFactory(this);
        }

        public NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK DissipationLog => dissipationLog;

        /// <summary>
        /// Read from the calculator on every access, with no cached copy.
        /// </summary>
        public float AtmosphericPsi => atmosphericPsiCalculator.AtmosphericPsi;

        public event EventHandler AtmosphericPsiChanged;

        protected virtual void OnAtmosphericPsiChanged()
        {
            // The null-conditional call skips raising when there are no subscribers instead of
            // throwing.
            AtmosphericPsiChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// RSP Text mentés a pvi kiértékelő szoftverek számára.
        /// </summary>
        public string RspText => atmosphericPsiCalculator.RspText;

        /// <summary>
        /// PVI RSP file beolvasás.
        /// </summary>
        public string ReadRspFile(string pviRspFile) => atmosphericPsiCalculator.ReadRspFile(pviRspFile);

        /// <summary>
        /// Adatok a neszükséges adatok grafikonon való megjelenitéséhez.
        /// </summary>
        public IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF HydrostaticData => hydrostaticData;

        #endregion

        static JEHKDOIHEFLOBMGLOGBNPOLJBLBBNMKMLDOI()
        {
            supportedLogTypes = new List<LogType> { LogType.Hpt, LogType.HptPermeameter }.AsReadOnly();
        }

        private void AtmosphericPsiCalculatorOnAtmosphericPsiChanged(object sender, EventArgs e)
        {
            // Raises the event again with this log as sender rather than the calculator.
            OnAtmosphericPsiChanged();
        }
    }
}
