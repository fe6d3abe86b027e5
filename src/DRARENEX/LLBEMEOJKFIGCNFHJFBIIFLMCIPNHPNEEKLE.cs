using System;
using System.Collections.Generic;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// Base of a value-change source: keeps the handlers subscribed per log, watches a log (through
	/// the subclass) while it has handlers, and sends each change to that log's handlers.
	/// </summary>
	public abstract class LLBEMEOJKFIGCNFHJFBIIFLMCIPNHPNEEKLE : IValueChangeSource
	{
		private readonly Dictionary<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA>> handlers =
			new Dictionary<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA>>();

		public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType { get; set; }

		public void Subscribe(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler)
		{
			if (log == null || handler == null) throw new ArgumentNullException();
			EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> current;
			if (handlers.TryGetValue(log, out current))
			{
				handlers[log] = current + handler;
				return;
			}
			handlers[log] = handler;
			// The log is watched from its first subscriber on.
			NJMJJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK(log);
		}

		public void Unsubscribe(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler)
		{
			EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> current;
			if (log == null || !handlers.TryGetValue(log, out current)) return;
			current -= handler;
			if (current != null)
			{
				handlers[log] = current;
				return;
			}
			handlers.Remove(log);
			ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE(log);
		}

		/// <summary>The logs watched now (those with subscribers).</summary>
		protected IEnumerable<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG> INAJEJKNKHBJFGIGFPANKMODADOMAMMPCJLA()
		{
			return new List<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG>(handlers.Keys);
		}

		/// <summary>Starts watching a log.</summary>
		protected abstract void NJMJJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log);

		/// <summary>Stops watching a log.</summary>
		protected abstract void ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log);

		/// <summary>Sends a change of the log to its handlers; a log nobody watches is ignored.</summary>
		protected void JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML(LogValueTypeChangedKind kind, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
		{
			EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler;
			if (log == null || !handlers.TryGetValue(log, out handler)) return;
			handler(this, new IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA(kind, log, ValueType));
		}
	}
}
