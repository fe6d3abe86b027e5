/*
 * Keeps an ordered, duplicate-free list of log objects, each cast to
 * KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, and pairs every item with a monitor held at the same index
 * in a parallel list. After each insert, remove, swap, clear or secondary-log change it can
 * recompute which primary log and which secondary log have the highest version. It then raises
 * item events and derived events: log type changed, allowed value types changed and value type
 * title changed. UpdateHighestVersions is the shared path: it refreshes the cached highest logs,
 * runs the item-level notification, and only afterwards raises the derived events, so handlers of
 * the item event already see the new highest logs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections.Specialized;
using static HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using DRARENEX;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
	/// <summary>
	/// Items are reference types that are cast to KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG everywhere,
	/// so an item that does not implement it fails with an InvalidCastException when it is
	/// inserted. Replacing an item through the indexer is not supported; reordering is done with
	/// Swap.
	/// </summary>
	public class FNFJBMIOLOALGCJIECICMLHMKJGEALBELLDL<T> : Collection<T>, IList<T>, GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<T>, ICollection<T>, IEnumerable, IEnumerable<T> where T : class
	{
		/// <summary>
		/// monitorFactory is called once for each inserted item. valueTypeSettings is passed to
		/// OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI each time allowed value types or title candidates
		/// are worked out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FNFJBMIOLOALGCJIECICMLHMKJGEALBELLDL(Func<JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA> monitorFactory, DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypeSettings)
		{
			IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			this.monitors = new List<JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA>();
			// -1 means "no item yet". The first insert has a version above it, so that insert
			// triggers the first highest-version computation.
			this.highestVersion = -1;
			this.highestSecVersion = -1;
			this.columnTypes = new List<ColumnType>().AsReadOnly();
			this.monitorFactory = monitorFactory;
			this.valueTypeSettings = valueTypeSettings;
		}

		/// <summary>
		/// Raised when a per-item monitor reports a value type change; the args carry the item's
		/// current index.
		/// </summary>
		public event EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN> ValueTypeChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Every add and remove accessor in this class uses the same retry loop: it builds
				// a new combined delegate and publishes it with CompareExchange only if the field
				// is unchanged, so subscriptions made at the same time on other threads are not
				// lost.
				EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN> eventHandler = this.valueTypeChanged;
				EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN> value2 = (EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN>>(ref this.valueTypeChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN> eventHandler = this.valueTypeChanged;
				EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN> value2 = (EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN>>(ref this.valueTypeChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnValueTypeChanged(int index, IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA args)
		{
			// The field is checked for null because no event args should be built when there are
			// no subscribers.
			if (this.valueTypeChanged != null)
			{
				this.valueTypeChanged(this, new FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN(index, args));
			}
		}

		/// <summary>
		/// Raised after a recompute that follows a change to one item's SecondaryLog.
		/// </summary>
		public event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> SecondaryLogChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler = this.secondaryLogChanged;
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> value2 = (EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>>(ref this.secondaryLogChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler = this.secondaryLogChanged;
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> value2 = (EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>>(ref this.secondaryLogChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// The index comes from Log_SecondaryLogChanged and is looked up only when the notification
		/// runs, after the highest logs have been refreshed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnSecondaryLogChanged(int index)
		{
			if (this.secondaryLogChanged != null)
			{
				this.secondaryLogChanged(this, new LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>(this[index], index));
			}
		}

		/// <summary>
		/// Exchanges two items and their monitors, then lets NotifySwapped decide whether the
		/// highest logs must be recomputed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Swap(int index1, int index2)
		{
			// Swapping an index with itself does nothing and raises no events, not even for an
			// index that is out of range.
			if (index1 == index2)
			{
				return;
			}
			if (index1 < 0 || index1 >= base.Count)
			{
				throw new ArgumentOutOfRangeException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(55616));
			}
			if (index2 < 0 || index2 >= base.Count)
			{
				throw new ArgumentOutOfRangeException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(55628));
			}
			// base.SetItem is used because the overridden SetItem throws NotSupportedException.
			T t = this[index1];
			base.SetItem(index1, this[index2]);
			base.SetItem(index2, t);
			// Monitors are swapped as well, so monitors[i] keeps watching the item at index i.
			JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA m = this.monitors[index1];
			this.monitors[index1] = this.monitors[index2];
			this.monitors[index2] = m;
			// This runs after both lists are swapped, so NotifySwapped sees the new order.
			this.NotifySwapped(index1, index2);
		}

		/// <summary>
		/// Null when the collection has no highest primary log, for example when it is empty.
		/// </summary>
		public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI HighestLogVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.HighestVerLog != null)
				{
					return ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this.HighestVerLog).LogTypeSpecific;
				}
				return null;
			}
		}

		/// <summary>
		/// Empty until a highest primary log exists. Otherwise it is rebuilt on every read from the
		/// LogTypeSpecific of each item, followed by the LogTypeSpecific of each non-null
		/// SecondaryLog, in list order.
		/// </summary>
		public IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> AllowedValueTypes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.HighestVerLog == null)
				{
					return Enumerable.Empty<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();
				}
				// For items A and B where only B has a secondary S, the array passed is [A.type,
				// B.type, S.type].
				return OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI.GetYValueTypes(this.valueTypeSettings, this.Select((T x) => ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)x).LogTypeSpecific).Concat(from x in this
				where ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)x).SecondaryLog != null
				select ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)x).SecondaryLog.LogTypeSpecific).ToArray<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI>());
			}
		}

		/// <summary>
		/// The cached item with the highest version, which is first in list order among ties. It is
		/// only set by SetHighestLogs.
		/// </summary>
		public T HighestVerLog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.highestVerLog;
			}
		}

		/// <summary>
		/// The cached secondary log with the highest version among all non-null SecondaryLog
		/// values, or null when no item has one.
		/// </summary>
		public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG HighestVerSecLog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.highestVerSecLog;
			}
		}

		/// <summary>
		/// Taken from the highest primary log. LogIsCompatible compares new items against it.
		/// </summary>
		public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP LogTypeGeneral
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.HighestVerLog != null)
				{
					return ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this.HighestVerLog).LogTypeGeneral;
				}
				return null;
			}
		}

		public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP SecLogTypeGeneral
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.HighestVerSecLog != null)
				{
					return this.HighestVerSecLog.LogTypeGeneral;
				}
				return null;
			}
		}

		/// <summary>
		/// Null when no item has a secondary log.
		/// </summary>
		public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI HighestSecLogVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.HighestVerSecLog != null)
				{
					return this.HighestVerSecLog.LogTypeSpecific;
				}
				return null;
			}
		}

		/// <summary>
		/// LogType.Invalid stands in when there is no highest primary log.
		/// </summary>
		public LogType LogType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.HighestVerLog != null)
				{
					return ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this.HighestVerLog).LogType;
				}
				return LogType.Invalid;
			}
		}

		/// <summary>
		/// Raised by the deferred action that SetHighestLogs returns, when the LogTypeSpecific
		/// reference of the highest primary log changes.
		/// </summary>
		public event EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> LogTypeChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> eventHandler = this.logTypeChanged;
				EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> value2 = (EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH>>(ref this.logTypeChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> eventHandler = this.logTypeChanged;
				EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> value2 = (EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH>>(ref this.logTypeChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnPriLogTypeChanged(CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH args)
		{
			if (this.logTypeChanged != null)
			{
				this.logTypeChanged(this, args);
			}
		}

		/// <summary>
		/// LogType.Invalid when no item has a secondary log.
		/// </summary>
		public LogType SecLogType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.HighestVerSecLog != null)
				{
					return this.HighestVerSecLog.LogType;
				}
				return LogType.Invalid;
			}
		}

		/// <summary>
		/// Raised like LogTypeChanged, but for the highest secondary log.
		/// </summary>
		public event EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> SecLogTypeChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> eventHandler = this.secLogTypeChanged;
				EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> value2 = (EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH>>(ref this.secLogTypeChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> eventHandler = this.secLogTypeChanged;
				EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> value2 = (EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH>>(ref this.secLogTypeChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnSecLogTypeChanged(CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH args)
		{
			if (this.secLogTypeChanged != null)
			{
				this.secLogTypeChanged(this, args);
			}
		}

		/// <summary>
		/// Resolves a title in a fixed order of precedence, so the same value type always reads
		/// from the same source while the collection is unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetValueTypeTitle(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			// Any item of type GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD takes precedence over both
			// highest logs; the first such item in list order is used.
			if (this.Any((T x) => x is GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD))
			{
				return ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this.First((T x) => x is GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD)).GetValueTypeTitle(valueType);
			}
			// Next comes the highest primary log, but only if the
			// MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI check accepts its LogTypeSpecific together with
			// this value type.
			if (this.HighestVerLog != null && LODOPDLJDFPLKDLODPCDKBHKHJHIOIBOBGMI.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI(((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this.HighestVerLog).LogTypeSpecific, valueType))
			{
				return ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this.HighestVerLog).GetValueTypeTitle(valueType);
			}
			// The secondary log is asked only when the primary was not accepted.
			// HighestVerSecLog_ValueTypeTitleChanged and SetHighestLogs apply the same precedence.
			if (this.HighestVerSecLog != null && LODOPDLJDFPLKDLODPCDKBHKHJHIOIBOBGMI.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI(this.HighestVerSecLog.LogTypeSpecific, valueType))
			{
				return this.HighestVerSecLog.GetValueTypeTitle(valueType);
			}
			// With no accepting log, the value type's own Name is the title.
			return valueType.Name;
		}

		/// <summary>
		/// Raised for one value type whose title may have changed, either forwarded from a highest
		/// log or found by comparing old and new highest logs.
		/// </summary>
		public event EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> ValueTypeTitleChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> eventHandler = this.valueTypeTitleChanged;
				EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> value2 = (EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK>>(ref this.valueTypeTitleChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> eventHandler = this.valueTypeTitleChanged;
				EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> value2 = (EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK>>(ref this.valueTypeTitleChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnValueTypeTitleChanged(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			if (this.valueTypeTitleChanged != null)
			{
				this.valueTypeTitleChanged(this, new EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK(valueType));
			}
		}

		/// <summary>
		/// An empty collection accepts any log. Otherwise the log's LogType must match that of the
		/// highest primary log. A secondary log is checked only when both the candidate and the
		/// collection have one. Example: with a collection of type X that has secondary Y, a log of
		/// type X with no secondary passes, but one with a secondary of type Z fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool LogIsCompatible(T log)
		{
			return base.Count == 0 || (((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)log).LogType == this.LogTypeGeneral.LogType && (((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)log).SecondaryLog == null || this.SecLogTypeGeneral == null || ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)log).SecondaryLog.LogType == this.SecLogTypeGeneral.LogType));
		}

		/// <summary>
		/// A value type passes if it is allowed as is. A value of the
		/// COMLOJACOPCLJNMALIKLHLHELICPFIOGBAIM kind also passes when the value returned by its
		/// BNKCJMEPHDHLMFCDNIFBDDIHPKEBGOEDPMIP() is allowed. AllowedValueTypes is recomputed for
		/// each Contains call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ValueTypeIsAllowed(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			return this.AllowedValueTypes.Contains(valueType) || (valueType is DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.COMLOJACOPCLJNMALIKLHLHELICPFIOGBAIM && this.AllowedValueTypes.Contains((KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD)((DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.COMLOJACOPCLJNMALIKLHLHELICPFIOGBAIM)valueType).BNKCJMEPHDHLMFCDNIFBDDIHPKEBGOEDPMIP()));
		}

		/// <summary>
		/// Raised after each single insert or remove, and after a clear that removed at least one
		/// item.
		/// </summary>
		public event EventHandler CountChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.countChanged;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.countChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.countChanged;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.countChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCountChanged()
		{
			if (this.countChanged != null)
			{
				this.countChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Calls run in a fixed order: detach and raise Clearing while the items still exist, empty
		/// the list, recompute the highest logs (now none), then raise Cleared and a Reset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ClearItems()
		{
			// The count is captured before clearing, so that clearing an empty collection does not
			// raise CountChanged.
			bool flag = base.Count > 0;
			// Detaching comes first so that no per-item or monitor handler fires while the list is
			// being emptied.
			this.DetachAll();
			base.ClearItems();
			this.NotifyCleared();
			if (flag)
			{
				this.OnCountChanged();
			}
		}

		/// <summary>
		/// Rejects duplicates, then attaches the handlers and the monitor for the new item at the
		/// index it now occupies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InsertItem(int index, T item)
		{
			// Contains uses the default equality of T, so the same instance, or an equal one,
			// cannot appear twice. Index lookups in the event handlers rely on each item appearing
			// only once.
			if (base.Contains(item))
			{
				throw new InvalidOperationException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(55640));
			}
			base.InsertItem(index, item);
			this.AttachInserted(index);
		}

		/// <summary>
		/// Removes the item first, then detaches it. DetachRemoved uses the same index to drop the
		/// matching monitor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RemoveItem(int index)
		{
			// The item is captured before removal because the index is no longer valid for it
			// afterwards; events report this old item.
			T oldLog = this[index];
			base.RemoveItem(index);
			this.DetachRemoved(index, oldLog);
		}

		/// <summary>
		/// Replacing an item in place is not supported; use Swap, or remove and insert.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetItem(int index, T item)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Recomputes the highest logs only when the swap may change which tied item ranks first.
		/// Otherwise it raises the swap events directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NotifySwapped(int ind1, int ind2)
		{
			// OrderByDescending keeps list order among equal versions, so only an item that moved
			// to the lower index can take first place in a tie.
			int minInd = Math.Min(ind1, ind2);
			// Example: A (version 5) at index 0 is highest and B (version 5) is at index 2. After
			// Swap(0, 2), B is at index 0 and A is at index 2. Since 0 is less than IndexOf(A),
			// which is 2, the highest logs are recomputed and B becomes the highest.
			if ((object)this[minInd] == (object)this.HighestVerLog || (((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this[minInd]).SecondaryLog != null && (object)((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this[minInd]).SecondaryLog == (object)this.HighestVerSecLog) || minInd < base.IndexOf(this.HighestVerLog) || (((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this[minInd]).SecondaryLog != null && minInd < this.Select((T x) => ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)x).SecondaryLog).TakeWhile((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG ld) => (object)ld != (object)((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this[minInd]).SecondaryLog).Count<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG>()))
			{
				this.UpdateHighestVersions(() => this.OnLogsSwapped(ind1, ind2));
				return;
			}
			// No change in ranking is possible, so only the swap events are raised.
			this.OnLogsSwapped(ind1, ind2);
		}

		/// <summary>
		/// Raised once per effective Swap, before the Reset on ItemsChanged.
		/// </summary>
		public event EventHandler<ListItemsSwappedEventArgs<T>> ItemsSwapped
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<ListItemsSwappedEventArgs<T>> eventHandler = this.itemsSwapped;
				EventHandler<ListItemsSwappedEventArgs<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ListItemsSwappedEventArgs<T>> value2 = (EventHandler<ListItemsSwappedEventArgs<T>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ListItemsSwappedEventArgs<T>>>(ref this.itemsSwapped, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<ListItemsSwappedEventArgs<T>> eventHandler = this.itemsSwapped;
				EventHandler<ListItemsSwappedEventArgs<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ListItemsSwappedEventArgs<T>> value2 = (EventHandler<ListItemsSwappedEventArgs<T>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ListItemsSwappedEventArgs<T>>>(ref this.itemsSwapped, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Runs after the swap, so this[index2] is the item that started at index1, and
		/// this[index1] is the one that started at index2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnLogsSwapped(int index1, int index2)
		{
			if (this.itemsSwapped != null)
			{
				// Each item is paired with its starting index: (the item first at index1, index1,
				// the item first at index2, index2).
				this.itemsSwapped(this, new ListItemsSwappedEventArgs<T>(this[index2], index1, this[index1], index2, this));
			}
			// A swap is reported as a Reset, because a single NotifyCollectionChangedAction for
			// both moves is not built here.
			this.OnLogsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		/// <summary>
		/// Unsubscribes from every item and monitor and empties the monitor list, then raises
		/// Clearing while the items are still in the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DetachAll()
		{
			using (IEnumerator<T> enumerator = base.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)enumerator.Current).SecondaryLogChanged -= this.Log_SecondaryLogChanged;
				}
			}
			// Each monitor is unhooked and its Log is set to null before the list is emptied.
			foreach (JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA monitor in this.monitors)
			{
				this.DetachMonitor(monitor);
			}
			this.monitors.Clear();
			// Raised here, before base.ClearItems, so Clearing handlers can still enumerate the
			// old items.
			this.OnLogsClearing();
		}

		/// <summary>
		/// Raised before the items are removed in a clear.
		/// </summary>
		public event EventHandler Clearing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.clearing;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.clearing, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.clearing;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.clearing, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnLogsClearing()
		{
			if (this.clearing != null)
			{
				this.clearing(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// With the list already empty, the recompute sets both versions to -1 and both highest
		/// logs to null, then raises Cleared and Reset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NotifyCleared()
		{
			this.UpdateHighestVersions(new Action(this.OnClearCompleted));
		}

		/// <summary>
		/// Raised after a clear, once the highest logs are reset.
		/// </summary>
		public event EventHandler Cleared
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.cleared;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.cleared, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.cleared;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.cleared, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Cleared is followed by a Reset on ItemsChanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnLogsCleared()
		{
			if (this.cleared != null)
			{
				this.cleared(this, EventArgs.Empty);
			}
			this.OnLogsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		/// <summary>
		/// Hooks a newly inserted item, creates its monitor, and recomputes the highest logs only
		/// when the new item can outrank the current one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AttachInserted(int index)
		{
			KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log = (KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this[index];
			log.SecondaryLogChanged += this.Log_SecondaryLogChanged;
			// Each item gets its own new monitor from the factory.
			JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA monitor = this.monitorFactory();
			monitor.Log = log;
			monitor.ValueTypeChanged += this.Monitor_ValueTypeChanged;
			// The monitor is inserted at the item's index so the two lists stay aligned.
			this.monitors.Insert(index, monitor);
			// A strictly higher version, for the primary or for its secondary log, triggers a
			// recompute. Example: with highestVersion 3, inserting version 5 recomputes, but
			// inserting version 3 does not, because the existing highest stays first among ties.
			if (log.LogTypeSpecific.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM() > this.highestVersion || (log.SecondaryLog != null && log.SecondaryLog.LogTypeSpecific.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM() > this.highestSecVersion))
			{
				this.UpdateHighestVersions(() => this.OnItemInserted(index));
			}
			else
			{
				this.OnItemInserted(index);
			}
			// This also raises AllowedValueTypesChanged when the new item's LogType differs from
			// the highest log's, even if no recompute happened.
			if (log.LogType != ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this.highestVerLog).LogType)
			{
				this.OnAllowedValueTypesChanged();
			}
		}

		/// <summary>
		/// Raised for each insert, carrying the new item and its index.
		/// </summary>
		public event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> ItemInserted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler = this.itemInserted;
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> value2 = (EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>>(ref this.itemInserted, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler = this.itemInserted;
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> value2 = (EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>>(ref this.itemInserted, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// ItemInserted is raised first, then an Add on ItemsChanged, then CountChanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnItemInserted(int index)
		{
			if (this.itemInserted != null)
			{
				this.itemInserted(this, new LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>(this[index], index));
			}
			this.OnLogsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, this[index], index));
			this.OnCountChanged();
		}

		/// <summary>
		/// Unhooks a removed item, drops its monitor, and recomputes only if the item held a
		/// highest version.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DetachRemoved(int index, T oldLog)
		{
			((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)oldLog).SecondaryLogChanged -= this.Log_SecondaryLogChanged;
			// monitors still holds the removed item's monitor at this index, because only the item
			// list has shrunk so far.
			this.DetachMonitor(this.monitors[index]);
			this.monitors.RemoveAt(index);
			// An equal version is enough to recompute, because another item may share it. Example:
			// with versions [2, 5, 5], removing one 5 recomputes, highestVersion stays 5, and
			// HighestVerLog moves to the remaining 5.
			if (((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)oldLog).LogTypeSpecific.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM() == this.highestVersion || (((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)oldLog).SecondaryLog != null && ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)oldLog).SecondaryLog.LogTypeSpecific.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM() == this.highestSecVersion))
			{
				this.UpdateHighestVersions(() => this.OnItemRemoved(index, oldLog));
				return;
			}
			this.OnItemRemoved(index, oldLog);
		}

		/// <summary>
		/// Raised for each remove, carrying the removed item and its former index.
		/// </summary>
		public event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> ItemRemoved
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler = this.itemRemoved;
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> value2 = (EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>>(ref this.itemRemoved, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler = this.itemRemoved;
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> value2 = (EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>>(ref this.itemRemoved, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// ItemRemoved is raised first, then a Remove on ItemsChanged, then CountChanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnItemRemoved(int index, T oldLog)
		{
			if (this.itemRemoved != null)
			{
				this.itemRemoved(this, new LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>(oldLog, index));
			}
			this.OnLogsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldLog, index));
			this.OnCountChanged();
		}

		/// <summary>
		/// Add and Remove carry the item and its index. Swaps and clears are reported as Reset.
		/// </summary>
		public event NotifyCollectionChangedEventHandler ItemsChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				NotifyCollectionChangedEventHandler notifyCollectionChangedEventHandler = this.itemsChanged;
				NotifyCollectionChangedEventHandler notifyCollectionChangedEventHandler2;
				do
				{
					notifyCollectionChangedEventHandler2 = notifyCollectionChangedEventHandler;
					NotifyCollectionChangedEventHandler value2 = (NotifyCollectionChangedEventHandler)Delegate.Combine(notifyCollectionChangedEventHandler2, value);
					notifyCollectionChangedEventHandler = Interlocked.CompareExchange<NotifyCollectionChangedEventHandler>(ref this.itemsChanged, value2, notifyCollectionChangedEventHandler2);
				}
				while (notifyCollectionChangedEventHandler != notifyCollectionChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				NotifyCollectionChangedEventHandler notifyCollectionChangedEventHandler = this.itemsChanged;
				NotifyCollectionChangedEventHandler notifyCollectionChangedEventHandler2;
				do
				{
					notifyCollectionChangedEventHandler2 = notifyCollectionChangedEventHandler;
					NotifyCollectionChangedEventHandler value2 = (NotifyCollectionChangedEventHandler)Delegate.Remove(notifyCollectionChangedEventHandler2, value);
					notifyCollectionChangedEventHandler = Interlocked.CompareExchange<NotifyCollectionChangedEventHandler>(ref this.itemsChanged, value2, notifyCollectionChangedEventHandler2);
				}
				while (notifyCollectionChangedEventHandler != notifyCollectionChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnLogsChanged(NotifyCollectionChangedEventArgs args)
		{
			if (this.itemsChanged != null)
			{
				this.itemsChanged(this, args);
			}
		}

		/// <summary>
		/// Raised when a recompute changes the sequence of allowed value types, or when an inserted
		/// item's LogType differs from the highest log's.
		/// </summary>
		public event EventHandler AllowedValueTypesChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.allowedValueTypesChanged;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.allowedValueTypesChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.allowedValueTypesChanged;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.allowedValueTypesChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnAllowedValueTypesChanged()
		{
			if (this.allowedValueTypesChanged != null)
			{
				this.allowedValueTypesChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Stores the new highest logs at once and moves the title-change subscriptions from the
		/// old logs to the new ones. It returns an action that raises the type and title events;
		/// the caller runs it later.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Action SetHighestLogs(T priLog, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG secLog)
		{
			// When both references are unchanged, nothing is moved and the returned action does
			// nothing.
			if ((object)this.HighestVerLog == (object)priLog && (object)this.HighestVerSecLog == (object)secLog)
			{
				return delegate()
				{
				};
			}
			T oldPri = this.HighestVerLog;
			KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG oldSec = this.HighestVerSecLog;
			// The title handler is moved from the old highest primary log to the new one, so only
			// the current highest forwards its title changes.
			if (this.HighestVerLog != null)
			{
				((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this.HighestVerLog).ValueTypeTitleChanged -= this.HighestVerLog_ValueTypeTitleChanged;
			}
			this.highestVerLog = priLog;
			if (this.HighestVerLog != null)
			{
				((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this.HighestVerLog).ValueTypeTitleChanged += this.HighestVerLog_ValueTypeTitleChanged;
			}
			if (this.HighestVerSecLog != null)
			{
				this.HighestVerSecLog.ValueTypeTitleChanged -= this.HighestVerSecLog_ValueTypeTitleChanged;
			}
			this.highestVerSecLog = secLog;
			if (this.HighestVerSecLog != null)
			{
				this.HighestVerSecLog.ValueTypeTitleChanged += this.HighestVerSecLog_ValueTypeTitleChanged;
			}
			// The old and new logs are captured so the action can compare them whenever the caller
			// runs it.
			return delegate()
			{
				GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI oldType = (oldPri == null) ? null : ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)oldPri).LogTypeSpecific;
				GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI newType = (priLog == null) ? null : ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)priLog).LogTypeSpecific;
				// The type objects are compared by reference; a change to or from null also counts
				// as a change.
				if ((object)oldType != (object)newType)
				{
					this.OnPriLogTypeChanged(new CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH(oldType, newType));
				}
				oldType = (oldSec == null) ? null : oldSec.LogTypeSpecific;
				newType = (secLog == null) ? null : secLog.LogTypeSpecific;
				if ((object)oldType != (object)newType)
				{
					this.OnSecLogTypeChanged(new CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH(oldType, newType));
				}
				// Titles are compared only for value types that both the old and the new log
				// offer, through IOBDCEEMHOEGHKIHAOOPELLGIDHCAMPHEGMN, and only when neither log
				// is null.
				if (oldPri != null && priLog != null)
				{
					this.CompareValueTypeTitles((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)oldPri, (KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)priLog, OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI.IOBDCEEMHOEGHKIHAOOPELLGIDHCAMPHEGMN(this.valueTypeSettings, new GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI[] { ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)oldPri).LogTypeSpecific }).Intersect(OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI.IOBDCEEMHOEGHKIHAOOPELLGIDHCAMPHEGMN(this.valueTypeSettings, new GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI[] { ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)priLog).LogTypeSpecific })));
				}
				if (oldSec != null && secLog != null)
				{
					// Value types that the check accepts for the primary's LogTypeSpecific are
					// skipped, because GetValueTypeTitle resolves them from the primary before the
					// secondary.
					this.CompareValueTypeTitles(oldSec, secLog, OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI.IOBDCEEMHOEGHKIHAOOPELLGIDHCAMPHEGMN(this.valueTypeSettings, new GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI[] { oldSec.LogTypeSpecific }).Intersect(OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI.IOBDCEEMHOEGHKIHAOOPELLGIDHCAMPHEGMN(this.valueTypeSettings, new GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI[] { secLog.LogTypeSpecific })).Where((KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD vt) => !LODOPDLJDFPLKDLODPCDKBHKHJHIOIBOBGMI.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI(this.HighestLogVersion, vt)));
				}
			};
		}

		/// <summary>
		/// Raises ValueTypeTitleChanged once for each value type whose title string differs between
		/// the two logs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CompareValueTypeTitles(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG oldLog, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG newLog, IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> valueTypes)
		{
			foreach (KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType in valueTypes)
			{
				if (oldLog.GetValueTypeTitle(valueType) != newLog.GetValueTypeTitle(valueType))
				{
					this.OnValueTypeTitleChanged(valueType);
				}
			}
		}

		/// <summary>
		/// Forwards a monitor's change with the item's current index, so swaps and removals that
		/// shifted indexes are taken into account.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Monitor_ValueTypeChanged(object sender, IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA args)
		{
			T item = (object)args.EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA as T;
			int index;
			// The change is ignored when the object exposed by
			// EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA is not a T, or is no longer in the collection.
			if (item == null || (index = base.IndexOf(item)) < 0)
			{
				return;
			}
			this.OnValueTypeChanged(index, args);
		}

		/// <summary>
		/// Runs when an item's SecondaryLog changes. It enforces one secondary LogType across the
		/// collection, then recomputes the highest logs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Log_SecondaryLogChanged(object sender, EventArgs args)
		{
			T log = sender as T;
			if (log == null)
			{
				return;
			}
			// If the non-null secondary logs now have two or more distinct LogType values, the
			// handler throws. The item has already changed at this point; only the recompute and
			// the notification are skipped.
			if (this.Where((T ld) => ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)ld).SecondaryLog != null).Select((T ld) => ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)ld).SecondaryLog.LogType).Distinct<LogType>().Count<LogType>() > 1)
			{
				throw new InvalidOperationException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(55702));
			}
			// IndexOf runs inside the notification, after the recompute.
			this.UpdateHighestVersions(() => this.OnSecondaryLogChanged(this.IndexOf(log)));
		}

		/// <summary>
		/// A title change on the highest primary log is always forwarded, matching its precedence
		/// in GetValueTypeTitle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HighestVerLog_ValueTypeTitleChanged(object sender, EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK args)
		{
			this.OnValueTypeTitleChanged(args.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
		}

		/// <summary>
		/// A title change on the secondary log is forwarded only when the check rejects the primary
		/// for that value type, so titles resolved from the primary are not reported twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HighestVerSecLog_ValueTypeTitleChanged(object sender, EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK args)
		{
			if (!LODOPDLJDFPLKDLODPCDKBHKHJHIOIBOBGMI.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI(((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)this.HighestVerLog).LogTypeSpecific, args.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN()))
			{
				this.OnValueTypeTitleChanged(args.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
			}
		}

		/// <summary>
		/// This is the single place that sets the highest versions and logs. Call order: snapshot
		/// the allowed types, swap in the new highest logs, run notify, raise
		/// AllowedValueTypesChanged if needed, then raise the deferred type and title events.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateHighestVersions(Action notify)
		{
			// The sort is stable, so among equal versions the item earliest in the list wins.
			// Example: versions [2, 7, 7] select the item at index 1, and highestVersion becomes
			// 7.
			T top = this.OrderByDescending((T x) => ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)x).LogTypeSpecific.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM()).FirstOrDefault<T>();
			this.highestVersion = ((top == null) ? -1 : ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)top).LogTypeSpecific.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM());
			KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG topSec = (from ld in this.Select((T x) => ((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)(object)x).SecondaryLog)
			where ld != null
			select ld).OrderByDescending((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG ld) => ld.LogTypeSpecific.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM()).FirstOrDefault<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG>();
			this.highestSecVersion = ((topSec == null) ? -1 : topSec.LogTypeSpecific.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM());
			// The snapshot is taken before HighestVerLog changes. Since AllowedValueTypes is empty
			// while HighestVerLog is null, the first insert turns an empty snapshot into a
			// non-empty list and raises the event.
			List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> list = this.AllowedValueTypes.ToList<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();
			Action r = this.SetHighestLogs(top, topSec);
			// The caller's item event runs before the derived events, with the new highest logs
			// already in place.
			notify();
			// SequenceEqual checks order as well, so a reordering alone also raises
			// AllowedValueTypesChanged.
			if (!this.AllowedValueTypes.SequenceEqual(list))
			{
				this.OnAllowedValueTypesChanged();
			}
			r();
		}

		/// <summary>
		/// Unhooks a monitor and sets its Log to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DetachMonitor(JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA monitor)
		{
			monitor.ValueTypeChanged -= this.Monitor_ValueTypeChanged;
			monitor.Log = null;
		}

		/// <summary>
		/// Used as the notify step of the recompute after a clear, so Cleared and Reset run with
		/// the highest logs already reset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnClearCompleted()
		{
			this.OnLogsCleared();
		}

		/// <summary>
		/// Called once for each inserted item.
		/// </summary>
		private readonly Func<JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA> monitorFactory;

		/// <summary>
		/// Kept in the same order and with the same count as the items: InsertItem, RemoveItem,
		/// Swap and ClearItems each update both lists together.
		/// </summary>
		private readonly List<JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA> monitors;

		/// <summary>
		/// Passed to OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI when value types are computed.
		/// </summary>
		private readonly DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypeSettings;

		/// <summary>
		/// The highest version among the primary logs, or -1 when the collection is empty.
		/// highestSecVersion plays the same role for secondary logs.
		/// </summary>
		private int highestVersion;

		private int highestSecVersion;

		/// <summary>
		/// Written only by SetHighestLogs, which also moves the title-change subscription.
		/// </summary>
		private T highestVerLog;

		private KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG highestVerSecLog;

		private IList<ColumnType> columnTypes;

		/// <summary>
		/// Backing fields for the events above, each updated through the CompareExchange loop.
		/// </summary>
		private EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN> valueTypeChanged;

		private EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> secondaryLogChanged;

		private EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> logTypeChanged;

		private EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> secLogTypeChanged;

		private EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> valueTypeTitleChanged;

		private EventHandler countChanged;

		private EventHandler<ListItemsSwappedEventArgs<T>> itemsSwapped;

		private EventHandler clearing;

		private EventHandler cleared;

		private EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> itemInserted;

		private EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> itemRemoved;

		private NotifyCollectionChangedEventHandler itemsChanged;

		private EventHandler allowedValueTypesChanged;
	}
}
