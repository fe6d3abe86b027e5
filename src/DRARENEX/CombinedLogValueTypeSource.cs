/*
 * Combines two LogValueTypeSource instances into one source that follows a single log. The primary
 * source watches the log itself and the secondary source watches that log's SecondaryLog. The
 * constructor subscribes to both sources' ValueTypeChanged events, and each notification is
 * re-raised through OnValueTypeChanged with this object as sender. While a log is set, its
 * SecondaryLogChanged event re-points the secondary source at the log's new SecondaryLog.
 */
using System;

using System.Runtime.CompilerServices;
using DataLog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using LogValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
using ValueTypeCatalog = DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE;
using ValueTypeChangedEventArgs = DRARENEX.IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA;
using ILogValueTypeSource = DRARENEX.JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA;

namespace DRARENEX
{
	public class CombinedLogValueTypeSource : ILogValueTypeSource
	{
		private readonly LogValueTypeSource primarySource;

		private readonly LogValueTypeSource secondarySource;

		private EventHandler<ValueTypeChangedEventArgs> valueTypeChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CombinedLogValueTypeSource(LogValueTypeSource primary, LogValueTypeSource secondary)
		{
			// Both source events are hooked here, so the relaying works before any log is
			// assigned.
			RuntimeGuard.Instance.Initialize();
			primarySource = primary;
			primarySource.ValueTypeChanged += OnPrimaryValueTypeChanged;
			secondarySource = secondary;
			secondarySource.ValueTypeChanged += OnSecondaryValueTypeChanged;
		}

		/// <summary>
		/// The current log is read back from the primary source, so this object keeps no log field
		/// of its own.
		/// </summary>
		public DataLog Log
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return primarySource.Log;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The getter still returns the previous log here, so the handler is detached from
				// the old log before the switch and is never left attached to it.
				if (Log != null)
				{
					Log.SecondaryLogChanged -= OnSecondaryLogChanged;
				}
				if (value != null)
				{
					primarySource.Log = value;
					// The secondary source follows the new log's SecondaryLog, not the log itself.
					secondarySource.Log = value.SecondaryLog;
					value.SecondaryLogChanged += OnSecondaryLogChanged;
				}
				else
				{
					// Clearing the log clears both sources and leaves no SecondaryLogChanged
					// subscription behind.
					primarySource.Log = null;
					secondarySource.Log = null;
				}
			}
		}

		public event EventHandler<ValueTypeChangedEventArgs> ValueTypeChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Lock-free add: the combined delegate is written only if the field still holds
				// the value that was read. If another thread changed it in between, the loop
				// retries with the newer value.
				EventHandler<ValueTypeChangedEventArgs> eventHandler = valueTypeChanged;
				EventHandler<ValueTypeChangedEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ValueTypeChangedEventArgs> value2 = (EventHandler<ValueTypeChangedEventArgs>)Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref valueTypeChanged, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Same retry loop as add, but removing the handler.
				EventHandler<ValueTypeChangedEventArgs> eventHandler = valueTypeChanged;
				EventHandler<ValueTypeChangedEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ValueTypeChangedEventArgs> value2 = (EventHandler<ValueTypeChangedEventArgs>)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref valueTypeChanged, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnValueTypeChanged(ValueTypeChangedEventArgs e)
		{
			// With no subscribers the notification is dropped.
			if (valueTypeChanged != null)
			{
				valueTypeChanged(this, e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSecondaryLogChanged(object sender, EventArgs e)
		{
			// This handler is attached only while a non-null log is set, so Log is non-null when
			// it runs.
			secondarySource.Log = Log.SecondaryLog;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPrimaryValueTypeChanged(object sender, ValueTypeChangedEventArgs e)
		{
			// Events from either source reach subscribers the same way, with no mark of which
			// source sent them.
			OnValueTypeChanged(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSecondaryValueTypeChanged(object sender, ValueTypeChangedEventArgs e)
		{
			OnValueTypeChanged(e);
		}
	}
}
