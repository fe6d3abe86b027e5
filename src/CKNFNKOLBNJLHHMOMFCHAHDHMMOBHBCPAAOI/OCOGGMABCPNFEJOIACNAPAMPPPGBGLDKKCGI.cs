/*
 * A command that sets whether the graph's X axis is vertical to one fixed value, chosen once after
 * construction. It is visible only when the active presenter allows orientation changes, and it is
 * selected when the graph's current orientation matches the value. Executing it writes the value
 * to the graph. Presenter changes refresh both selection and visibility, while the graph's
 * OrientationChanged event refreshes selection only. It derives directly from the generic command
 * base, not from the content-visibility class.
 */
using System;
using System.Runtime.CompilerServices;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
	public class OCOGGMABCPNFEJOIACNAPAMPPPGBGLDKKCGI<T> : NBFIPKBKHLIKHFMMJPNOMCHNJHFIHMEENCOO<T> where T : class
	{
			private bool _initialized;

			private bool _xAxisVertical;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OCOGGMABCPNFEJOIACNAPAMPPPGBGLDKKCGI()
			{
					HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OCOGGMABCPNFEJOIACNAPAMPPPGBGLDKKCGI<T> HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(bool xAxisVertical)
			{
					// The orientation can be set only once, and a second call throws
					// InvalidOperationException. If it is never called, the value stays false.
					if (_initialized)
					{
							throw new InvalidOperationException();
					}
					_initialized = true;
					_xAxisVertical = xAxisVertical;
					return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Execute()
			{
					if (CanExecute)
					{
							((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)ActivePresenter)).Graph.XAxisVertical = _xAxisVertical;
					}
			}

			public override bool IsSelected
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
							IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK presenter = (IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)(object)ActivePresenter;
							// Gives false when there is no active presenter. Otherwise it is true
							// only if the graph's XAxisVertical equals the stored value.
							return ((presenter != null) ? new bool?(presenter.Graph.XAxisVertical == _xAxisVertical) : null) ?? false;
					}
			}

			public override bool IsVisible
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
							return (IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)ActivePresenter) != null && ((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)ActivePresenter)).OrientationChangeAllowed;
					}
			}

			public override string Caption
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
							// Each orientation value gets its own caption from the same string
							// lookup.
							if (!_xAxisVertical)
							{
									return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(84862);
							}
							return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(84886);
					}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void OnActivePresenterChanged()
			{
					// Both selection and visibility depend on the active presenter, so both
					// notifications are raised before the base handling runs.
					OnIsSelectedChanged();
					OnIsVisibleChanged();
					base.OnActivePresenterChanged();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void AttachToPresenter(T graphPresenter)
			{
					((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)graphPresenter)).Graph.OrientationChanged += OnGraphOrientationChanged;
					base.AttachToPresenter(graphPresenter);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void DetachFromPresenter(T graphPresenter)
			{
					((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)graphPresenter)).Graph.OrientationChanged -= OnGraphOrientationChanged;
					base.DetachFromPresenter(graphPresenter);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void OnGraphOrientationChanged(object sender, EventArgs e)
			{
					OnIsSelectedChanged();
			}
	}
}
