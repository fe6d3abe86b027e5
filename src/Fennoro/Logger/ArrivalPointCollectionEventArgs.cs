/*
 * Event data that hands handlers the shear-wave arrival point collections; the caller's list is
 * wrapped, not copied, in a read-only view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Fennoro.Log.Data.Seismic;

namespace Fennoro.Logger
{
	public class ArrivalPointCollectionEventArgs : EventArgs
	{
		public readonly IReadOnlyCollection<ShearWaveArrivalPointCollection> ArrivalLines;
		public ArrivalPointCollectionEventArgs(IList<ShearWaveArrivalPointCollection> arrivalLines)
		{
			ArrivalLines = new ReadOnlyCollection<ShearWaveArrivalPointCollection>(arrivalLines);
		}
	}
}
