/*
 * Relays update notifications from catalog value types that are available for the current log, and
 * raises them as its own ValueTypeChanged event. Setting Log stops updates on the old log, stores
 * the new log, then starts updates on it. Starting filters the catalog by IsAvailableForLog, keeps
 * the result in activeValueTypes and registers OnValueTypeUpdated with each kept type. Stopping
 * unregisters from that same saved list, so it undoes exactly the registrations made at start,
 * even if availability has changed since.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.CompilerServices;
using DataLog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using LogValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
using ValueTypeCatalog = DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE;
using ValueTypeChangedEventArgs = DRARENEX.IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA;

namespace DRARENEX
{
	public class LogValueTypeSource : JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA
	{
		private readonly ValueTypeCatalog catalog;

		private List<LogValueType> activeValueTypes;

		private DataLog log;

		private EventHandler<ValueTypeChangedEventArgs> valueTypeChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogValueTypeSource(ValueTypeCatalog valueTypeCatalog)
		{
			RuntimeGuard.Instance.Initialize();
			catalog = valueTypeCatalog;
		}

		public DataLog Log
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return log;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// This order matters: StopUpdates must still see the old log and StartUpdates the
				// new one. Setting null stops updates and starts none.
				StopUpdates();
				log = value;
				StartUpdates();
			}
		}

		public event EventHandler<ValueTypeChangedEventArgs> ValueTypeChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Compare-exchange retry loop, so concurrent subscribers do not overwrite each
				// other.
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
		private void StartUpdates()
		{
			// With no log nothing is registered and activeValueTypes stays unset.
			if (log == null)
			{
				return;
			}
			// ToList takes a snapshot. For example, if the catalog holds three types and two are
			// available for the log, only those two are registered and later unregistered.
			activeValueTypes = catalog.ValueTypes.Where(IsAvailable).ToList();
			foreach (LogValueType valueType in activeValueTypes)
			{
				valueType.RequestUpdatesForLog(log, OnValueTypeUpdated);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StopUpdates()
		{
			// A null log means StartUpdates registered nothing, so there is nothing to undo.
			if (log == null)
			{
				return;
			}
			foreach (LogValueType valueType in activeValueTypes)
			{
				valueType.StopUpdatesForLog(log, OnValueTypeUpdated);
			}
			// Clearing the list ensures a later stop cannot unregister from a list that has
			// already been stopped.
			activeValueTypes = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnValueTypeUpdated(object sender, ValueTypeChangedEventArgs e)
		{
			if (valueTypeChanged != null)
			{
				// The sender is replaced with this source rather than the value type that sent the
				// notification.
				valueTypeChanged(this, e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsAvailable(LogValueType valueType)
		{
			// This reads the log field, which during StartUpdates already holds the new log.
			return valueType.IsAvailableForLog(log);
		}
	}
}
