/*
 * Abstract log base that wraps a data-table object built by a factory and re-raises that table's
 * row-added notifications as its own RowAdded event. It also holds a name, a file path and a log
 * type that a subclass sets exactly once through the protected setter; LogType and LogTypeGeneral
 * read through that object, so they need that setter called first. An optional secondary log whose
 * general type matches can be attached. Its title-change events are re-raised here, and it answers
 * GetValueTypeTitle when this log's own check fails. Each event uses a lock-free compare-exchange
 * loop for add and remove.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Threading;

namespace DRARENEX
{
	public abstract class KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB : KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
	{
		private bool logTypeSet;
		protected readonly PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK;
		private string name;
		private string filePath;
		private GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logTypeSpecific;
		private KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG secondaryLog;
		private EventHandler secondaryLogChanged;
		private EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> valueTypeTitleChanged;
		private EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> rowAdded;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB(Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

			// The factory receives this instance before any derived constructor body has run, so
			// the log type is still unset and subclass fields are still at their defaults.
			LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK = dataTableFactory(this);
			// A null table is rejected before subscribing, so a failed construction never wires a
			// handler.
			if (LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK == null) throw new ArgumentNullException();
			// Every row the table reports is forwarded through DataTable_RowAdded and OnRowAdded
			// to subscribers of this object's RowAdded.
			LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.RowAdded += DataTable_RowAdded;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void FHMEDPFNLPIJFOEMLDMKGKFDPEPBNJOGPFMB(GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logType)
		{
			if (logType == null) throw new ArgumentNullException();
			// The flag allows only one assignment; a second call throws even with the same value.
			// A null argument throws first and leaves the flag false, so a later valid call still
			// succeeds.
			if (logTypeSet) throw new InvalidOperationException();
			logTypeSet = true;
			logTypeSpecific = logType;
		}

		public IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> DataTable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.DataTable; }
		}

		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
				name = value;
			}
		}

		/// <summary>
		/// Always returns an empty string, as does TimInfText below.
		/// </summary>
		public string InfText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ""; }
		}

		public string TimInfText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ""; }
		}

		public virtual string FilePath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return filePath;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				filePath = value;
			}
		}

		public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI LogTypeSpecific
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return logTypeSpecific; }
		}

		/// <summary>
		/// Both this and LogTypeGeneral dereference logTypeSpecific, so they throw if read before
		/// the protected setter has run.
		/// </summary>
		public Fennoro.Log.Data.LogType LogType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return logTypeSpecific.LogType; }
		}

		public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP LogTypeGeneral
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return logTypeSpecific.General; }
		}

		public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG SecondaryLog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return secondaryLog; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Assigning the current reference again returns early, so no event is raised.
				if (value == secondaryLog) return;
				// A non-null value must give the same result for this method on its general type
				// as this log does. Null skips the check and detaches the secondary log.
				if (value != null && value.LogTypeGeneral.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC() != LogTypeGeneral.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC())
					throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(73232));

				// The old log is unsubscribed before the field is replaced, so it no longer raises
				// title changes here.
				if (secondaryLog != null) secondaryLog.ValueTypeTitleChanged -= SecondaryLog_ValueTypeTitleChanged;
				secondaryLog = value;
				if (secondaryLog != null) secondaryLog.ValueTypeTitleChanged += SecondaryLog_ValueTypeTitleChanged;

				// Raised after the subscription has moved, including when the secondary log is
				// cleared to null.
				OnSecondaryLogChanged();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SecondaryLog_ValueTypeTitleChanged(object sender, EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK e)
		{
			// Forwards the secondary log's change as if it came from this log, passing the value
			// type taken from its arguments.
			OnValueTypeTitleChanged(e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
		}

		public event EventHandler SecondaryLogChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Reads the field, builds a combined delegate, and stores it only if the field is
				// unchanged; if another thread swapped it meanwhile, the loop retries with the
				// newer value. The other accessors work the same way with Remove or other fields.
				EventHandler original;
				EventHandler current = secondaryLogChanged;
				do
				{
					original = current;
					EventHandler combined = (EventHandler)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref secondaryLogChanged, combined, original);
				}
				while (current != original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler original;
				EventHandler current = secondaryLogChanged;
				do
				{
					original = current;
					EventHandler combined = (EventHandler)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref secondaryLogChanged, combined, original);
				}
				while (current != original);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnSecondaryLogChanged()
		{
			// A local copy keeps a concurrent removal between the null check and the call from
			// causing a null invocation.
			EventHandler handler = secondaryLogChanged;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetValueTypeTitle(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD a)
		{
			if (a == null) throw new ArgumentNullException();
			// When the check fails and a secondary log exists, the title comes from it, and that
			// log may defer again to its own secondary. In every other case, for example a failed
			// check with no secondary log, the value type's Name is returned.
			if (!LODOPDLJDFPLKDLODPCDKBHKHJHIOIBOBGMI.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI(LogTypeSpecific, a))
			{
				if (SecondaryLog != null)
				{
					return SecondaryLog.GetValueTypeTitle(a);
				}
			}

			return a.Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool LogDataMatches(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG a)
		{
			// Matching is decided entirely by the wrapped table object.
			return LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.LogDataMatches(a);
		}

		public event EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> ValueTypeTitleChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> original;
				EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> current = valueTypeTitleChanged;
				do
				{
					original = current;
					EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> combined = (EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK>)(Delegate)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref valueTypeTitleChanged, combined, original);
				}
				while (current != original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> original;
				EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> current = valueTypeTitleChanged;
				do
				{
					original = current;
					EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> combined = (EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK>)(Delegate)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref valueTypeTitleChanged, combined, original);
				}
				while (current != original);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnValueTypeTitleChanged(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD a)
		{
			if (valueTypeTitleChanged != null)
			{
				// Each raise wraps the given value type in a new argument object.
				valueTypeTitleChanged(this, new EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK(a));
			}
		}

		public event EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> RowAdded
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> original;
				EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> current = rowAdded;
				do
				{
					original = current;
					EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> combined = (EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF>)(Delegate)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref rowAdded, combined, original);
				}
				while (current != original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> original;
				EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> current = rowAdded;
				do
				{
					original = current;
					EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> combined = (EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF>)(Delegate)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref rowAdded, combined, original);
				}
				while (current != original);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnRowAdded(DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF a)
		{
			EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> handler = rowAdded;
			if (handler != null)
			{
				handler(this, a);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DataTable_RowAdded(object sender, DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF e)
		{
			// Subscribers receive the table's original arguments, but this log is the sender
			// instead of the table.
			OnRowAdded(e);
		}
	}
}
