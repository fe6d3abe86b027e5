namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The View > Select commands (F9-F12) under the name PresenterCommands uses:
    /// <see cref="BaseViewPresenter{T}"/>.
    /// </summary>
    public class OKJJEEHBFCDIAIFMBDKNDDPDNDPJBAEJJBBJ<T> : BaseViewPresenter<T> where T : class
    {
        public OKJJEEHBFCDIAIFMBDKNDDPDNDPJBAEJJBBJ(HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory)
            : base(factory)
        {
        }

        public void HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> selector, IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG commands)
        {
            Initialize(selector, commands);
        }
    }
}
