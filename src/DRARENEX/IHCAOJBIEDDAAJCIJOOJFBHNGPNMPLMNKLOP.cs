using System.Collections.Generic;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// What holds for every file of one log type: its label, index column, unit system, default
	/// charts and the column layouts its files may have.
	/// </summary>
	public interface IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP
	{
		LogType LogType { get; }

		string Name { get; }

		/// <summary>The index column (Depth or Time).</summary>
		ColumnType NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC();

		UnitSystem ILFJJIHEPPGMOEPINGHFNECPDMAGDCCIKILN();

		/// <summary>The primary column of each default chart.</summary>
		IList<ColumnType> MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ();

		/// <summary>The alternate column of each default chart (None for none).</summary>
		IList<ColumnType> GJBHHAOINJFAGJDJOGAGDENGDHDDKEFMFGKF();

		IList<ColumnDisplayType> KMPENIOEHHJIENEGHOMFCKODILMJBBJHKJLH();

		int DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI();

		IList<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI> NKLBANAHHCHEDACCBNMBKLBJMNPAKOOELJAL();

		/// <summary>The newest column layout.</summary>
		GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
	}
}
