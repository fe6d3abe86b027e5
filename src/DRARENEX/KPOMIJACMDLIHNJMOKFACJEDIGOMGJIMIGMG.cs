using System;
using System.Collections.Generic;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// A log: its rows, its type and column layout, its file, and the secondary log whose values
	/// fill in the value types this log lacks.
	/// </summary>
	public interface KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
	{
		string Name { get; }

		string InfText { get; }

		string TimInfText { get; }

		string FilePath { get; set; }

		IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> DataTable { get; }

		LogType LogType { get; }

		IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP LogTypeGeneral { get; }

		GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI LogTypeSpecific { get; }

		KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG SecondaryLog { get; set; }

		event EventHandler SecondaryLogChanged;

		event EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> ValueTypeTitleChanged;

		event EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> RowAdded;

		string GetValueTypeTitle(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);

		/// <summary>True when the other log holds the same data table as this one.</summary>
		bool LogDataMatches(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG other);
	}
}
