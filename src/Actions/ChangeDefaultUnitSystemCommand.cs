/*
 * Menu command that makes one unit system the default in a shared settings object and reports
 * itself selected while that setting matches. It is built with the settings, then given its unit
 * system once through Initialize.
 */
using System;
using Core;
using Fennoro.Log.Data;
using CommandBase = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MenuCommandBase;
using UnitSettings = DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH;
using UnitTypeChangedEventArgs = DRARENEX.BALIKHFOFNOGGALGJABICOAJCPMNFNFGGFAH;

namespace Actions {
	public class ChangeDefaultUnitSystemCommand : CommandBase {
		private readonly UnitSettings settings;
		private bool isInitialized;
		private UnitSystem unitSystem;

		public ChangeDefaultUnitSystemCommand(UnitSettings settings) {
			AppRuntime.Current.EnsureInitialized();
			if(settings == null) {
				throw new ArgumentNullException();
			}

			this.settings = settings;
			// Any change to the default, from this command or another, raises a re-check of
			// IsSelected through the handler below.
			this.settings.DefaultUnitTypeChanged += OnDefaultUnitTypeChanged;
		}

		public override void Execute() {
			settings.DefaultUnitType = unitSystem;
		}

		public override bool IsSelected {
			get {
				return settings.DefaultUnitType == unitSystem;
			}
		}

		public override string Caption {
			get {
				return unitSystem.ToString();
			}
		}

		/// <summary>
		/// This can run only once, and a second call throws. It returns this so the call can be
		/// chained onto the constructor.
		/// </summary>
		public ChangeDefaultUnitSystemCommand Initialize(UnitSystem unitSystem) {
			if(isInitialized) {
				throw new InvalidOperationException();
			}

			this.unitSystem = unitSystem;
			isInitialized = true;
			return this;
		}

		private void OnDefaultUnitTypeChanged(object sender, UnitTypeChangedEventArgs e) {
			OnIsSelectedChanged();
		}
	}
}
