using System;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// A unit of measure: its symbol, its kind and its size in the base unit of its kind (for
	/// example feet = 0.3048 metres). Units with an offset (temperature) also give the base value
	/// of their zero.
	/// </summary>
	public class EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC
	{
		public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC(string symbol, UnitType unitType, double scale, double offset = 0)
		{
			Symbol = symbol;
			UnitType = unitType;
			Scale = scale;
			Offset = offset;
		}

		public string Symbol { get; private set; }

		public UnitType UnitType { get; private set; }

		/// <summary>Base-unit size of one of this unit.</summary>
		public double Scale { get; private set; }

		/// <summary>Base value of this unit's zero.</summary>
		public double Offset { get; private set; }

		/// <summary>
		/// The factor that turns a value in this unit into one in <paramref name="to"/>; 1 for the
		/// same unit. Units of different kinds have no factor.
		/// </summary>
		public double PCFCDNCLKIDDMIBMMHMOOMAFBFJANJBMBDBD(EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC to)
		{
			if (to == null) throw new ArgumentNullException("to");
			if (ReferenceEquals(to, this)) return 1.0;
			if (to.UnitType != UnitType) throw new InvalidOperationException(Symbol + " -> " + to.Symbol);
			return Scale / to.Scale;
		}

		/// <summary>Converts a value in this unit to <paramref name="to"/>, offsets included.</summary>
		public double ConvertTo(double value, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC to)
		{
			if (ReferenceEquals(to, this)) return value;
			if (to.UnitType != UnitType) throw new InvalidOperationException(Symbol + " -> " + to.Symbol);
			return (value * Scale + Offset - to.Offset) / to.Scale;
		}

		public override string ToString()
		{
			return Symbol;
		}
	}
}
