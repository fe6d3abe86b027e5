using System.Collections.Generic;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// The table of log types.
	/// </summary>
	public interface FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL
	{
		IDictionary<LogType, IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP> HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC();
	}
}
