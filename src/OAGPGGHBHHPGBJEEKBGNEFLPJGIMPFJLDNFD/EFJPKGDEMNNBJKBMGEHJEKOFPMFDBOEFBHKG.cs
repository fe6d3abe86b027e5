using System;
using System.Collections.Generic;
using System.Linq;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Help > References: shows the references of the value types the open logs offer. Only
    /// value types with an RtfReference are kept, and the command is enabled while one is left.
    /// </summary>
    public class EFJPKGDEMNNBJKBMGEHJEKOFPMFDBOEFBHKG : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CommandBase
    {
        private readonly AGLJKGPCOFEPJMMPCDBCEIGOJNPPILAABHHE referencesPresenter;
        private List<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> valueTypes;

        public EFJPKGDEMNNBJKBMGEHJEKOFPMFDBOEFBHKG(AGLJKGPCOFEPJMMPCDBCEIGOJNPPILAABHHE referencesPresenter)
        {
            valueTypes = new List<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();
            if (referencesPresenter == null)
            {
                throw new ArgumentNullException();
            }
            this.referencesPresenter = referencesPresenter;
        }

        public IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> ValueTypes
        {
            get { return valueTypes.AsReadOnly(); }
        }

        /// <summary>
        /// Replaces the value types; CanExecuteChanged is raised when the command turns on or off.
        /// </summary>
        public void MLBHMODEIGHBJKGKEABCGFOLGOFKMHFFGFEA(IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> value)
        {
            List<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> newValue = value.Where(vt => vt.RtfReference != null).ToList();
            bool flips = CanExecute != (newValue.Count > 0);
            valueTypes = newValue;
            if (flips)
            {
                OnCanExecuteChanged();
            }
        }

        public override bool CanExecute
        {
            get { return valueTypes.Count > 0; }
        }

        public override void Execute()
        {
            if (!CanExecute)
            {
                return;
            }
            referencesPresenter.Show(valueTypes);
        }
    }
}
