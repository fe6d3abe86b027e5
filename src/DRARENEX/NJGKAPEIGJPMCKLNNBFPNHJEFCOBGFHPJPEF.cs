using System;
using System.Collections.Generic;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// Base of value types: a value type is available for a log whose layout holds its required
	/// columns, its default unit follows the unit system, and each converter it hands out comes
	/// from the factory given at construction. Changes of its values are reported through the
	/// value-change sources it depends on.
	/// </summary>
	public abstract class NJGKAPEIGJPMCKLNNBFPNHJEFCOBGFHPJPEF : KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD
	{
		private static readonly IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG> NoUnitParams =
			new System.Collections.ObjectModel.ReadOnlyDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG>(
				new Dictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG>());

		private readonly Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory;
		private readonly List<IValueChangeSource> changeSources = new List<IValueChangeSource>();
		private readonly List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> dependencies = new List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();

		protected NJGKAPEIGJPMCKLNNBFPNHJEFCOBGFHPJPEF(Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory)
		{
			if (converterFactory == null) throw new ArgumentNullException("converterFactory");
			this.converterFactory = converterFactory;
		}

		public abstract string Name { get; }

		/// <summary>A value type shows as its name (lists with no display member, e.g. the log export dialog), like MetaValueType.</summary>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>The column this value type stands in for, whose units it shows (see BindHiddenColumnToSource).</summary>
		protected FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ HiddenColumn { get; private set; }

		public virtual UnitType UnitType
		{
			get { return HiddenColumnOrThrow().UnitType; }
		}

		public virtual EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit
		{
			get { return HiddenColumnOrThrow().EnglishUnit; }
		}

		public virtual EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit
		{
			get { return HiddenColumnOrThrow().MetricUnit; }
		}

		public abstract IList<ColumnType> RequiredColumns { get; }

		public abstract float GetNativeValue(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row);

		public virtual string ValueTypeKey
		{
			get { return Name; }
		}

		public virtual string SortKey
		{
			get { return ValueTypeKey; }
		}

		public virtual string UnitHandlerKey
		{
			get { return HiddenColumn != null ? HiddenColumn.UnitHandlerKey : ValueTypeKey; }
		}

		public virtual bool AcqGraphAnchoredAtZero
		{
			get { return false; }
		}

		public virtual string RtfReference
		{
			get { return null; }
		}

		public virtual IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG> UnitParams
		{
			get { return HiddenColumn != null ? HiddenColumn.UnitParams : NoUnitParams; }
		}

		public virtual EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetDefaultUnit(UnitSystem unitSystem)
		{
			return unitSystem == UnitSystem.Metric ? MetricUnit : EnglishUnit;
		}

		public HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ GetConverter()
		{
			return converterFactory(this);
		}

		public virtual bool IsAvailableForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
		{
			return log != null && log.LogTypeSpecific.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI(this);
		}

		public void RequestUpdatesForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler)
		{
			foreach (var source in changeSources) source.Subscribe(log, handler);
			foreach (var dependency in dependencies) dependency.RequestUpdatesForLog(log, handler);
		}

		public void StopUpdatesForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler)
		{
			foreach (var source in changeSources) source.Unsubscribe(log, handler);
			foreach (var dependency in dependencies) dependency.StopUpdatesForLog(log, handler);
		}

		/// <summary>Makes changes of another value type's values count as changes of this one's.</summary>
		protected void BOHPNEABLEDKBHLJLLGBAJNIJKBKDPONBEDM(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD dependency)
		{
			if (dependency == null) throw new ArgumentNullException("dependency");
			dependencies.Add(dependency);
		}

		/// <summary>
		/// Makes the value type stand in for a data column (a corrected value of that column): it
		/// shows the column's kind of unit, its units and unit parameters.
		/// </summary>
		protected void BindHiddenColumnToSource(FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ column)
		{
			if (column == null) throw new ArgumentNullException("column");
			HiddenColumn = column;
		}

		/// <summary>Makes the value type report the changes the settings source reports.</summary>
		protected void BindToSource(IValueChangeSource source)
		{
			NJIIMNBAIICDIIBLCLDEEAPLFCEOEGMGJIAI(source);
		}

		private FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ HiddenColumnOrThrow()
		{
			if (HiddenColumn == null) throw new InvalidOperationException(Name);
			return HiddenColumn;
		}

		/// <summary>Makes the value type report the changes the source reports.</summary>
		protected void NJIIMNBAIICDIIBLCLDEEAPLFCEOEGMGJIAI(IValueChangeSource source)
		{
			if (source == null) throw new ArgumentNullException("source");
			source.ValueType = this;
			changeSources.Add(source);
		}
	}
}
