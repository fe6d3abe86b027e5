using System.Collections.Generic;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// One row of a log: the values in the order of the log's column layout.
	/// </summary>
	public class FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL
	{
		private readonly IList<float> values;

		public FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, IList<float> values)
		{
			Log = log;
			this.values = values;
		}

		public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log { get; private set; }

		public IList<float> Values
		{
			get { return values; }
		}

		/// <summary>The value at a position of the row.</summary>
		public float this[int index]
		{
			get { return values[index]; }
		}

		/// <summary>The row's index value (depth or time).</summary>
		public float X
		{
			get { return GetColumn(Log.LogTypeGeneral.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC()); }
		}

		/// <summary>The value in a column; NaN when the log's layout lacks the column.</summary>
		public float GetColumn(ColumnType column)
		{
			int index;
			if (!Log.LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().TryGetValue(column, out index) || index >= values.Count)
			{
				return float.NaN;
			}
			return values[index];
		}
	}
}
