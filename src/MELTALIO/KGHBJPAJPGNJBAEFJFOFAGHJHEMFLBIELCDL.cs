namespace MELTALIO
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;
#pragma warning disable IDE1006 // Naming rule violations
	/// <summary>
	/// Show any of the axis items
	/// </summary>
	public class KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL
		: ICloneable
	{
		#region Flags

		/// <summary>
		/// Show the X-axis axis-line
		/// </summary>
		public Boolean CLNICMNPFJCMKDEPFFMCBNDCLNEMKMEHGADP;
		/// <summary>
		/// Show minor X-axis axis ticks
		/// </summary>
		public Boolean LFPJLHIIIDACHGGGLNDMACONAGANCEGBPCPP;
		/// <summary>
		/// Show the X-axis label
		/// </summary>
		public Boolean IIMOGKCGFOFKGEGJADCKAOHHHFIFCBDLLCIH;
		/// <summary>
		/// Show the Y-axis axis-line
		/// </summary>
		public Boolean PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG;
		/// <summary>
		/// Show the lower limit of the Y-axis' range
		/// </summary>
		public Boolean HDKKOBKBOMNIMDHHEIOAAJBLDOEBHDEDPEPF;
		/// <summary>
		/// Show the Y-axis ticks
		/// </summary>
		public Boolean BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK;
		/// <summary>
		/// Show the Y-axis label
		/// </summary>
		public Boolean HCPPNFPDLLFKKLBLMBPFBEHJODNEGHHGGMPJ;
		/// <summary>
		/// Show the unit scale on the Y-Axis
		/// </summary>
		public Boolean PIPNFGLDHDGPLAJJCIKKAJMJAGOCKAPHFNMK;
		/// <summary>
		/// Show the higher limit of the Y-axis' range
		/// </summary>
		public Boolean IOPJGDHEBFLEJDJNEBEIILFDIOEOJCGKFDAM;
		/// <summary>
		/// Show the X-axis title
		/// </summary>
		public Boolean NFHDFJNPDEALOAHBKBHBNDBNMHDEBCAEPBMI;
		/// <summary>
		/// Show the titles for the major X axis ticks
		/// </summary>
		public Boolean DFNFHKHCCAHDBFECBOPPBALOFAMPBOFJHFDN;
		/// <summary>
		/// Show the titles for the minor X axis ticks
		/// </summary>
		public Boolean FCMOLKFICFNCKNGIFFDLNMLBNJEMFJNJEFBK;
		/// <summary>
		/// Show the Y-axis title
		/// </summary>
		public Boolean MJDBNENLHGIGBGNNLCPLLEIKHFEOGJOEPICN;
		/// <summary>
		/// Show the lower limit numbers on the Y Axis
		/// </summary>
		public Boolean IINCGIAJAGOADEOMIAHKBKFAFFCOHNOFHJJG;
		/// <summary>
		/// Show the unit scale units on the Y-axis
		/// </summary>
		public Boolean MLHDFJPDDDBLAMANOMAPKAGHNDDBBBCPCFOI;
		/// <summary>
		/// Show the higher limit numbers on the Y Axis
		/// </summary>
		public Boolean LMCOFOGBPCONMBCKEMNIBKANGCJFLBALELLA;
		/// <summary>
		/// Show the titles for the major X axis ticks
		/// </summary>
		public Boolean CKHOILBKAEAEFDDMMIJKCPOBIBLNBPBMEGNC;
		/// <summary>
		/// Show the titles for the minor X axis ticks
		/// </summary>
		public Boolean AMHADPLMKJLOFFBHIGPHOEIHGJLMHNJDNDNC;
		/// <summary>
		/// Show the Y-axis title
		/// </summary>
		public Boolean BNINBNAAIOPACKGJPGJCKKIBGJOIEHOHGADJ;
		/// <summary>
		/// Show the lower limit numbers on the Y Axis
		/// </summary>
		public Boolean BOCNIBJEMPJBNPJLPEMHDPDOECLOHGKHHEOB;
		/// <summary>
		/// Show the unit scale units on the Y-axis
		/// </summary>
		public Boolean MJAIIKBCMLJPANOLEPMAPEMMMEMJKEGEOBKK;
		/// <summary>
		/// Show the higher limit numbers on the Y Axis
		/// </summary>
		public Boolean AJJMGEEGIHOKOPJJAJDGMOHNADDGDALPCMDB;
		/// <summary>
		/// Show the X axis labels
		/// </summary>
		public Boolean GGCILADIHELNMKAHCBGKGGGHNHACPNKALJDB;
		/// <summary>
		/// Show the Y-axis labels
		/// </summary>
		public Boolean OOPGDGPLHNOBJGGPOEEGLHBPDENENMNBENHO;
		/// <summary>
		/// Show the header label of the annotations key
		/// </summary>
		public Boolean OFFFEGPMHPFJJJABCNKMFAFGGBLGPGIJDGNP;
		/// <summary>
		/// Show key text of the annotations key
		/// </summary>
		public Boolean KJBEKGAFEJPDLGNCIJBFGCHDNMBNDOGJDBNM;
		/// <summary>
		/// Show the header label of the legend key
		/// </summary>
		public Boolean OPMAKDMAGPIIDCLDGGDHAJLKEBAJDBKIGKIC;
		/// <summary>
		/// Show key text of the legend key
		/// </summary>
		public Boolean HOOIJEIMIKKKBDMEJHNLEPCKPFCKMLGPIJIN;
		/// <summary>
		/// Show annotation markers
		/// </summary>
		public Boolean BCBPGGABOKMOIIMKEMAIFKMEKDBNAFDLKAGL;
		/// <summary>
		/// Show the graph data points
		/// </summary>
		public Boolean PHPKKLDJKHKNJGDKLLCCEJFOLPOGMFFNNOBC;

		#endregion

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Clone()
		{
			// A shallow copy is a full copy here, because every field is a value-type flag.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Every flag starts on, so a new instance shows all elements until one is switched off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL()
		{
			CLNICMNPFJCMKDEPFFMCBNDCLNEMKMEHGADP = true;
			LFPJLHIIIDACHGGGLNDMACONAGANCEGBPCPP = true;
			IIMOGKCGFOFKGEGJADCKAOHHHFIFCBDLLCIH = true;
			PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = true;
			HDKKOBKBOMNIMDHHEIOAAJBLDOEBHDEDPEPF = true;
			BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = true;
			HCPPNFPDLLFKKLBLMBPFBEHJODNEGHHGGMPJ = true;
			PIPNFGLDHDGPLAJJCIKKAJMJAGOCKAPHFNMK = true;
			IOPJGDHEBFLEJDJNEBEIILFDIOEOJCGKFDAM = true;
			NFHDFJNPDEALOAHBKBHBNDBNMHDEBCAEPBMI = true;
			DFNFHKHCCAHDBFECBOPPBALOFAMPBOFJHFDN = true;
			FCMOLKFICFNCKNGIFFDLNMLBNJEMFJNJEFBK = true;
			MJDBNENLHGIGBGNNLCPLLEIKHFEOGJOEPICN = true;
			IINCGIAJAGOADEOMIAHKBKFAFFCOHNOFHJJG = true;
			MLHDFJPDDDBLAMANOMAPKAGHNDDBBBCPCFOI = true;
			LMCOFOGBPCONMBCKEMNIBKANGCJFLBALELLA = true;
			CKHOILBKAEAEFDDMMIJKCPOBIBLNBPBMEGNC = true;
			AMHADPLMKJLOFFBHIGPHOEIHGJLMHNJDNDNC = true;
			BNINBNAAIOPACKGJPGJCKKIBGJOIEHOHGADJ = true;
			BOCNIBJEMPJBNPJLPEMHDPDOECLOHGKHHEOB = true;
			MJAIIKBCMLJPANOLEPMAPEMMMEMJKEGEOBKK = true;
			AJJMGEEGIHOKOPJJAJDGMOHNADDGDALPCMDB = true;
			GGCILADIHELNMKAHCBGKGGGHNHACPNKALJDB = true;
			OOPGDGPLHNOBJGGPOEEGLHBPDENENMNBENHO = true;
			OFFFEGPMHPFJJJABCNKMFAFGGBLGPGIJDGNP = true;
			KJBEKGAFEJPDLGNCIJBFGCHDNMBNDOGJDBNM = true;
			OPMAKDMAGPIIDCLDGGDHAJLKEBAJDBKIGKIC = true;
			HOOIJEIMIKKKBDMEJHNLEPCKPFCKMLGPIJIN = true;
			BCBPGGABOKMOIIMKEMAIFKMEKDBNAFDLKAGL = true;
			PHPKKLDJKHKNJGDKLLCCEJFOLPOGMFFNNOBC = true;
		}
	}
#pragma warning restore
}
