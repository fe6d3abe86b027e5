/*
 * Generic menu command that makes one presenter the active one of a selector and shows as selected
 * while it is. The parameterless constructor leaves selector unset, so Initialize must supply the
 * selector and presenter before Execute or IsSelected, which dereference it.
 */
using System;
using Core;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using CommandBase = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MenuCommandBase;
using IExecutableCommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH;
using ISelectableCommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
using ICaptionCommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA;
using IPresenter = IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM;

namespace Actions {
	public class SelectedPresenterCommand<T> : CommandBase, IExecutableCommand, CABEBNEBKNJCBDMEKMDEHKDNNEPLGAALHNHC<T>, ISelectableCommand, ICaptionCommand where T : class {
		private IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> selector;
		private T presenter;

		public SelectedPresenterCommand() {
			AppRuntime.Current.EnsureInitialized();
		}

		public override void Execute() {
			selector.ActivePresenter = presenter;
		}

		public override bool IsSelected {
			get {
				// The comparison is by reference, so an equal but distinct presenter object does
				// not count as selected.
				return ReferenceEquals(selector.ActivePresenter, presenter);
			}
		}

		public override string Caption {
			get {
				// The cast throws InvalidCastException when the presenter does not implement
				// IPresenter.
				return ((IPresenter)presenter).Name;
			}
		}

		public CABEBNEBKNJCBDMEKMDEHKDNNEPLGAALHNHC<T> Initialize(IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> selector, T presenter) {
			// A non-null selector means the command is already initialized, so a second call
			// throws before its arguments are checked.
			if(this.selector != null) {
				throw new InvalidOperationException();
			}

			if(selector == null || presenter == null) {
				throw new ArgumentNullException();
			}

			this.selector = selector;
			this.presenter = presenter;
			this.selector.ActivePresenterChanged += OnActivePresenterChanged;
			return this;
		}

		private void OnActivePresenterChanged(object sender, EventArgs e) {
			OnIsSelectedChanged();
		}

		public T Presenter {
			get {
				return presenter;
			}
		}
	}
}
