using System;

namespace Fennoro.Mvp.Forms
{
    /// <summary>
    /// Joins a print controller of its own (not the main window's) to a graph window through the
    /// print registrar the main window uses; Print All opens its files with a File > Open command
    /// of its own.
    /// </summary>
    public class GraphFormInitializer : IGraphFormInitializer
    {
        private readonly OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.FBADKIOEPIHAFLEPEHNGBDLNNAMKIKIGKDEA printController;
        private readonly CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory;
        private OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JLFLPIEKCGFBGFPHGHLJJLKEDDPANJEPMLHJ registrar;

        public GraphFormInitializer(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.FBADKIOEPIHAFLEPEHNGBDLNNAMKIKIGKDEA printController, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory)
        {
            if (printController == null || factory == null)
            {
                throw new ArgumentNullException();
            }
            this.printController = printController;
            this.factory = factory;
        }

        public void Initialize(IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> graphSelector, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG commandManager)
        {
            // One window only: the registrar itself refuses a second selector.
            if (registrar != null)
            {
                throw new InvalidOperationException();
            }
            registrar = new OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JLFLPIEKCGFBGFPHGHLJJLKEDDPANJEPMLHJ(printController, factory);
            registrar.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(graphSelector, commandManager);
            registrar.HPIMKJAHBNCCNINJNEILLCLCLFNLDBADPMOD(factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI>());
        }

        public OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.CDAACMFMNKCEOKMOFLAFDLLBLOAAPCKCOCIN GetPrintPresenter()
        {
            return printController;
        }
    }
}
