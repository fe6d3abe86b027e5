using System;

namespace DRARENEX
{
	/// <summary>
	/// Tells that a row was added to a log's data table, and which one.
	/// </summary>
	public class DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF : EventArgs
	{
		public DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row, int index)
		{
			Row = row;
			Index = index;
		}

		public FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL Row { get; private set; }

		public int Index { get; private set; }
	}
}
