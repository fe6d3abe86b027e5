/*
 * Generic presenter command set for reference types T. It passes its three constructor arguments
 * unchanged to PresenterCommands<T> and adds one method that forwards to the base Initialize.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The presenter menu as the main form resolves it: <see cref="PresenterCommands{T}"/>.
    /// </summary>
    public class CHCAHNPIIILNPIPGFGDCCNFGIDCICHNDKNPC<T> : PresenterCommands<T> where T : class
    {
        public CHCAHNPIIILNPIPGFGDCCNFGIDCICHNDKNPC(HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory, OKJJEEHBFCDIAIFMBDKNDDPDNDPJBAEJJBBJ<T> viewCommands, NBFLCODMMDAFCKMLAMEJGMGKPCLBKMLCLGIL<T> graphCommands)
            : base(factory, viewCommands, graphCommands)
        {
        }

        /// <summary>
        /// Only forwards the selector and commands to Initialize and returns nothing.
        /// </summary>
        public void HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> selector, IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG commands)
        {
            Initialize(selector, commands);
        }
    }
}
