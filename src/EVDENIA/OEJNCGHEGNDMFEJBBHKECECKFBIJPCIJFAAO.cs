using System;

namespace EVDENIA
{
    /// <summary>
    /// File > Import CPT (and the log context menu): reads a CPT log picked by the user and
    /// makes it the secondary log of the log it is set to. Not offered for CPT logs themselves.
    /// </summary>
    public class OEJNCGHEGNDMFEJBBHKECECKFBIJPCIJFAAO : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CommandBase
    {
        private readonly OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO logProvider;
        private DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log;

        public OEJNCGHEGNDMFEJBBHKECECKFBIJPCIJFAAO(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO logProvider)
        {
            if (logProvider == null)
            {
                throw new ArgumentNullException();
            }
            this.logProvider = logProvider;
        }

        public OEJNCGHEGNDMFEJBBHKECECKFBIJPCIJFAAO HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG target)
        {
            MAJCJLCKHOOKFCEFACEDJCPBHMEMEEDPCLMB(target);
            return this;
        }

        public void MAJCJLCKHOOKFCEFACEDJCPBHMEMEEDPCLMB(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG target)
        {
            bool changed = CanExecute != IsSupported(target);
            log = target;
            if (changed)
            {
                OnCanExecuteChanged();
            }
        }

        public override bool CanExecute
        {
            get { return IsSupported(log); }
        }

        private static bool IsSupported(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG target)
        {
            return target != null && target.LogType != Fennoro.Log.Data.LogType.Cpt;
        }

        public override void Execute()
        {
            if (!CanExecute)
            {
                return;
            }
            DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG cpt = logProvider.ShowImportCpt();
            if (cpt != null)
            {
                log.SecondaryLog = cpt;
            }
        }
    }
}
