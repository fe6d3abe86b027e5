/*
 * Supplies a pair of area factors that are read lazily from a settings reader and announces
 * changes to them through two events. The first read of either property copies both settings. If
 * either setting is NaN, that read instead hands QueueInitialize to the dispatcher, which later
 * hands on RaiseInitialize to fire ConeAreaFactorsInitialize. SetAreaFactors stores new values and
 * fires ConeAreaFactorsChanged only when a value differs. Both events use compare-and-swap loops
 * for subscription.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Fennoro.Log.Data;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI {

	public class EHFJGONEDIGFKFAOKHFFKMDPLKEOMLBAHLIO : LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF, DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG {
		private readonly DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP cptLogInfo;
		private readonly IAreaFactorReader settings;
		private BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN dispatcher;
		/// <summary>
		/// Set after the first load attempt even when the settings were NaN and nothing was copied,
		/// so LoadAreaFactors runs at most once per instance.
		/// </summary>
		private bool areaFactorsLoaded;
		private float areaFactorA;
		private float areaFactorB;
		private EventHandler coneAreaFactorsChanged;
		private EventHandler coneAreaFactorsInitialize;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EHFJGONEDIGFKFAOKHFFKMDPLKEOMLBAHLIO(Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, DRARENEX.PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory, DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logTypes, IAreaFactorReader settings) : base(dataTableFactory, settings) {
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			this.dispatcher = new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();
			// NaN means no value yet; since NaN == NaN is false, a first SetAreaFactors(NaN, NaN)
			// still stores and raises ConeAreaFactorsChanged.
			this.areaFactorA = float.NaN;
			this.areaFactorB = float.NaN;
			this.settings = settings;
			// Picks the Cpt entry from the log types table; the naming method below uses it when
			// starting the log.
			this.cptLogInfo = logTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Cpt];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EHFJGONEDIGFKFAOKHFFKMDPLKEOMLBAHLIO IBHLNGFEOCLOEJKJPKLHCABKNNEBLFGLKDBO(string name) {
			// Passes the name as both first and last argument and returns this so the call can be
			// chained after construction.
			base.InitLog(name, cptLogInfo.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP(), null, null, name);
			return this;
		}

		public float AreaFactorA {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// Lazy load: if SetAreaFactors ran before the first read and the settings are not
				// NaN, this load overwrites the values it set.
				if (!this.areaFactorsLoaded) {
					this.LoadAreaFactors();
				}
				return this.areaFactorA;
			}
		}

		public float AreaFactorB {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				if (!this.areaFactorsLoaded) {
					this.LoadAreaFactors();
				}
				return this.areaFactorB;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadAreaFactors() {
			// Copies both settings or neither; a single NaN setting leaves both fields unchanged
			// and asks subscribers to initialize instead.
			if (float.IsNaN(this.settings.AreaFactorA) || float.IsNaN(this.settings.AreaFactorB)) {
				this.dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(new Action(this.QueueInitialize));
			} else {
				this.areaFactorA = this.settings.AreaFactorA;
				this.areaFactorB = this.settings.AreaFactorB;
			}
			// Set in both branches, so a NaN setting is not read again later.
			this.areaFactorsLoaded = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAreaFactors(float areaFactorA, float areaFactorB) {
			// Exact comparison: calling with (1.5, 2) twice raises the event only on the first
			// call.
			if (areaFactorA == this.areaFactorA && areaFactorB == this.areaFactorB)
				return;
			this.areaFactorA = areaFactorA;
			this.areaFactorB = areaFactorB;
			this.OnConeAreaFactorsChanged();
		}

		public event EventHandler ConeAreaFactorsChanged {
			[MethodImpl(MethodImplOptions.NoInlining)]
			add {
				// Lock-free add: combine with a snapshot, then swap only if the field still holds
				// that snapshot; otherwise retry with the newer value so concurrent subscriptions
				// are not lost.
				EventHandler current = this.coneAreaFactorsChanged;
				EventHandler original;
				do {
					original = current;
					EventHandler combined = (EventHandler)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref this.coneAreaFactorsChanged, combined, original);
				} while ((object)current != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove {
				// Same retry loop as add, using Delegate.Remove.
				EventHandler current = this.coneAreaFactorsChanged;
				EventHandler original;
				do {
					original = current;
					EventHandler combined = (EventHandler)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref this.coneAreaFactorsChanged, combined, original);
				} while ((object)current != (object)original);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnConeAreaFactorsChanged() {
			// Raises with this as sender and empty arguments, only when at least one handler is
			// attached.
			if (this.coneAreaFactorsChanged != null) {
				this.coneAreaFactorsChanged(this, EventArgs.Empty);
			}
		}

		public event EventHandler ConeAreaFactorsInitialize {
			[MethodImpl(MethodImplOptions.NoInlining)]
			add {
				EventHandler current = this.coneAreaFactorsInitialize;
				EventHandler original;
				do {
					original = current;
					EventHandler combined = (EventHandler)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref this.coneAreaFactorsInitialize, combined, original);
				} while ((object)current != (object)original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove {
				EventHandler current = this.coneAreaFactorsInitialize;
				EventHandler original;
				do {
					original = current;
					EventHandler combined = (EventHandler)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref this.coneAreaFactorsInitialize, combined, original);
				} while ((object)current != (object)original);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnConeAreaFactorsInitialize() {
			if (this.coneAreaFactorsInitialize != null) {
				this.coneAreaFactorsInitialize(this, EventArgs.Empty);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void QueueInitialize() {
			// Reached only through the dispatcher from LoadAreaFactors, so the initialize event
			// fires after two dispatcher hand-offs.
			this.dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(new Action(this.RaiseInitialize));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RaiseInitialize() {
			this.OnConeAreaFactorsInitialize();
		}

	}

}
