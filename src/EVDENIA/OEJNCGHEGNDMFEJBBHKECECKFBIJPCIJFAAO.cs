namespace EVDENIA
{
    /// <summary>
    /// File > Import CPT (and the log context menu) under the names the main window and the
    /// multi-log presenter call: the first commit's attach-secondary-CPT command
    /// (Fennoro.Argus…SecondaryCptCommand), which reads a picked CPT log and makes it the
    /// secondary log of a depth-indexed, non-CPT log.
    /// </summary>
    public class OEJNCGHEGNDMFEJBBHKECECKFBIJPCIJFAAO : Fennoro.Argus.Common.Commands.CardCommands.SecondaryCptCommand
    {
        public OEJNCGHEGNDMFEJBBHKECECKFBIJPCIJFAAO(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO logProvider)
            : base(logProvider)
        {
        }

        public OEJNCGHEGNDMFEJBBHKECECKFBIJPCIJFAAO HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG target)
        {
            SetCard(target);
            return this;
        }

        public void MAJCJLCKHOOKFCEFACEDJCPBHMEMEEDPCLMB(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG target)
        {
            SetCardPrivateSetter(target);
        }
    }
}
