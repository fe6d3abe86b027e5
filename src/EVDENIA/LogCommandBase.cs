/*
 * Makes a command executable only when its Log, or that log's SecondaryLog, is a
 * MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB. The Log setter moves the SecondaryLogChanged subscription
 * to the new log and raises OnCanExecuteChanged when executability flips, and GetTargetLog returns
 * whichever log passed that test.
 */
using System.Runtime.CompilerServices;
using System;
using DRARENEX;

namespace EVDENIA
{
	public abstract class LogCommandBase : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
	{
		private KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log;
		public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => log;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				// Despite its name, this is true when the new value changes the result: if
				// CanExecute is true and GetCanExecute(value) is false, it gives true.
				var wasExecutable = CanExecute ? !GetCanExecute(value) : GetCanExecute(value);

				// Only logs that are not MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB get subscribed, so
				// only those are unsubscribed here.
				if (log != null && !(log is MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB)) {
					log.SecondaryLogChanged -= OnSecondaryLogChanged;
				}
				log = value;
				if (log != null && !(log is MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB)) {
					log.SecondaryLogChanged += OnSecondaryLogChanged;
				}

				if (wasExecutable) OnCanExecuteChanged();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSecondaryLogChanged(object a, EventArgs b) => OnCanExecuteChanged();
		public override bool CanExecute {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => GetCanExecute(log);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool GetCanExecute(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG a) => a != null && (a is MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB || (a.SecondaryLog != null && a.SecondaryLog is MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB));
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB GetTargetLog() {
			var a = log as MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB;
			// Falls back to the secondary log and returns null when neither log qualifies.
			if (a == null && log != null) a = log.SecondaryLog as MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB;
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected LogCommandBase() {

		}
	}
}
