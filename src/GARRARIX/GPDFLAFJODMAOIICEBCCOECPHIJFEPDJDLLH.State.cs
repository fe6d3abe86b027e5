using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DRARENEX;
using Fennoro.Apps.DisplayLog;
using Fennoro.Components.Graphing;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using MELTALIO;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;

namespace GARRARIX
{
	/// <summary>
	/// The print document's state: the document and what of it is printed, the print options,
	/// the paging state of a job (graph stack, batch queue, text pages) and its drawing tools.
	/// The other partials hold the printing itself.
	/// </summary>
	public partial class GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH : PrintDocument
	{
		// The document and what is printed of it.
		private IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ;
		private PrintType JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI = PrintType.Invalid;
		private object FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM;
		private readonly OFIFBPEAIKJCPEGMJHMEGCBAEHDKAMJEGLBO PAAMPJJCNPOIOAMFJFCPAAMLMJDNJIBPLOJI;
		private DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN headerOverride;
		private int NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD = 5;
		private bool OHGKEFHGFPIGFGMDNHNAMKJPBDCBAMBBELDM;
		private bool EJJLNOALKAGKCCFDEHFEIJAOLPGPCCIEMCAC;
		private IEnumerable<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> CDPFHGFGGKEELMHECEDMOFNOMDNPFDNLOHDO = new FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH[0];
		private readonly HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ NCFPKABNCOHNLOKCBHENFAHDHELDJMDMMKGM;
		private readonly OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE units;

		// The paging state of a print job.
		private CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD;
		private IStackedLineGraph HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE;
		private int APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM;
		private int PAMGGDPAMCGNFPGIHLBPHJCNFDPNONDEGGJC;
		private bool HJCMDPPHODCBBDNLEMFCBNPBHDOHMBLOAJBN;
		private bool IBCFJNCDADPGDJIFDBENAFDADMACJOLPEIEN;
		private Queue<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> AALHIJJAACIFHHIGEANPNKMADPDCILOKLFJL = new Queue<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>();
		private float KOPNLFMHJIGMHANAPLDLDGBEKNKIMPIJFLCD = -1f;
		private float HCIBIFAHOBDMONPIFCBGMLJHJFHCEMNLEOPP;
		private int BDHGPOKEEOEGANFDAKCEPJMLBFNMKPIOMDOK;
		private int DDDBLEOAMDLGNNNLEAOBMMBMKOBIDHFLDCCF;

		// Text pages: the texts still to print, the line and the character reached.
		private int BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI = -1;
		private int LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM = -1;
		private int JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP = -1;
		private string[] BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE;

		// Drawing tools and the metrics measured from them.
		private Brush IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG;
		private Pen OCOJDPAGJLJFNIHKJAGHGEOPIDEHLJMCJGEM;
		private Font DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH;
		private float FGNBLOCGNNGFCCEFCBGABPMGMKICLBAABAID;
		private Font HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG;
		private Font FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN;
		private float DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK;
		private float GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO;
		private float OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND;

		/// <summary>
		/// The options prompt comes from the container. The depth converter of the info boxes is
		/// the depth column's, registered with the units service so that it follows the user's
		/// unit choice.
		/// </summary>
		public GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH(OFIFBPEAIKJCPEGMJHMEGCBAEHDKAMJEGLBO options, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columns, OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE units)
		{
			PAAMPJJCNPOIOAMFJFCPAAMLMJDNJIBPLOJI = options;
			this.units = units;
			NCFPKABNCOHNLOKCBHENFAHDHELDJMDMMKGM = columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[Fennoro.Log.Data.ColumnType.Depth].GetConverter();
			units.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(NCFPKABNCOHNLOKCBHENFAHDHELDJMDMMKGM);
		}

		public IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN Document
		{
			get { return OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ; }
			set { OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ = value; }
		}

		public PrintType PrintType
		{
			get { return JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI; }
			set { JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI = value; }
		}

		/// <summary>
		/// The print options prompt, shown before printing.
		/// </summary>
		public OFIFBPEAIKJCPEGMJHMEGCBAEHDKAMJEGLBO PageSetupPanel
		{
			get { return PAAMPJJCNPOIOAMFJFCPAAMLMJDNJIBPLOJI; }
		}

		public OFIFBPEAIKJCPEGMJHMEGCBAEHDKAMJEGLBO CGINDNHEABLJGGBFJFDNKNEJJBBJPILLEEKC() { return PAAMPJJCNPOIOAMFJFCPAAMLMJDNJIBPLOJI; }

		/// <summary>
		/// The log whose own graph is printed (an HPT dissipation log).
		/// </summary>
		public object MDLELDNHLLGCNKNAEMJLOOMDGMHBEHDPDCFO() { return FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM; }

		public void MIDMDGNPLECPEBNIGKEJOACIGCDBOJNOKBNJ(object log) { FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM = log; }

		/// <summary>
		/// Graphs (or cross-section logs) printed on one page.
		/// </summary>
		public int ALAJPDIKOPGPCLGHCALONOCBOLEHHFFGLDMA() { return NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD; }

		public void BNGFOINKLKMBEMKFNNHONBDEINOMNDJDBMMD(int count) { NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD = count; }

		/// <summary>
		/// Whether the logs' INF/RSP texts follow the graph pages.
		/// </summary>
		public bool LCFPNKOGOFJDMJIOMLOMEPNMNGNAAKNCIGGH() { return OHGKEFHGFPIGFGMDNHNAMKJPBDCBAMBBELDM; }

		public void HOHICBPNOHGGEDDKPBNKCBJANINACCAGNJPL(bool include) { OHGKEFHGFPIGFGMDNHNAMKJPBDCBAMBBELDM = include; }

		/// <summary>
		/// The report header chosen in the options prompt; null prints the document's own.
		/// </summary>
		private DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN KDGIFKMMILJFCGBCOJLFGBNOAJNINPMLOPLP() { return headerOverride; }

		public void GJAJEMBIJKLDAIDAJKBDLFFHCACEHHALLNEE(DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN header) { headerOverride = header; }

		public bool KNNOIBIFKOJPIOIPFBBFHEMGMPKBBCCFBGID() { return BatchPrint; }

		/// <summary>
		/// Turns batch printing of the logs set in PrintAllLogs on or off.
		/// </summary>
		public void EnablePrintAllCursor(bool enable) { BatchPrint = enable; }

		/// <summary>
		/// The logs a batch job prints one after the other.
		/// </summary>
		public IEnumerable<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> PrintAllLogs
		{
			set { CDPFHGFGGKEELMHECEDMOFNOMDNPFDNLOHDO = value ?? new FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH[0]; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) { units.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(NCFPKABNCOHNLOKCBHENFAHDHELDJMDMMKGM); }
			base.Dispose(disposing);
		}
	}
}
