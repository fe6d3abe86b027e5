/*
 * Abstract command base that makes a command executable only while its active presenter exists and
 * reports ContentVisible. It subscribes to the presenter's ContentVisibleChanged on attach and
 * unsubscribes on detach. Each change becomes a CanExecuteChanged notification, so bound listeners
 * query CanExecute again.
 */
using System;
using System.Runtime.CompilerServices;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
	public abstract class KFMKJMHPKJCLPKNEENFIINADJNJGHOEHOAML<T> : NBFIPKBKHLIKHFMMJPNOMCHNJHFIHMEENCOO<T> where T : class
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected KFMKJMHPKJCLPKNEENFIINADJNJGHOEHOAML()
			{
					HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			}

			public override bool CanExecute
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
							// Computed on every read rather than cached, so it follows the current
							// active presenter.
							return GetCanExecute(ActivePresenter);
					}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool GetCanExecute(T pres)
			{
					IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM presenter = (IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM)((object)pres);
					return presenter != null && presenter.ContentVisible;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void AttachToPresenter(T presenter)
			{
					((IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM)((object)presenter)).ContentVisibleChanged += OnPresenterContentVisibleChanged;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void DetachFromPresenter(T presenter)
			{
					((IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM)((object)presenter)).ContentVisibleChanged -= OnPresenterContentVisibleChanged;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void OnPresenterContentVisibleChanged(object sender, EventArgs e)
			{
					// This forwarding keeps CanExecute listeners in step with the presenter's
					// content visibility.
					OnCanExecuteChanged();
			}
	}
}
