/*
 * A command that switches the graph's mouse mode to one fixed GraphMouseMode, chosen once after
 * construction through the fluent initializer. Executing it writes that mode to the active
 * presenter's graph, and IsSelected reports whether the graph is currently in that mode. The
 * graph's MouseModeChanged event and presenter changes both raise selection notifications.
 * Executability comes from the content-visible check of the base class.
 */
using System;
using System.Runtime.CompilerServices;
using Fennoro.Components.Graphing;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
	public class KKNOBGHNMOGLDEALFLFOIIBGLKMLAPJBCLMB<T> : KFMKJMHPKJCLPKNEENFIINADJNJGHOEHOAML<T>, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, NOLKCNHHCIEHHJELKPFJFMGCOLPGAOCGAGMH, PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH, MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA where T : class
	{
			private bool _initialized;

			private GraphMouseMode _mouseMode;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public KKNOBGHNMOGLDEALFLFOIIBGLKMLAPJBCLMB()
			{
					HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public KKNOBGHNMOGLDEALFLFOIIBGLKMLAPJBCLMB<T> HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(GraphMouseMode mode)
			{
					// The mode can be set only once, and a second call throws
					// InvalidOperationException. If it is never called, the command uses
					// default(GraphMouseMode).
					if (_initialized)
					{
							throw new InvalidOperationException();
					}
					_initialized = true;
					_mouseMode = mode;
					return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Execute()
			{
					if (CanExecute)
					{
							((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)ActivePresenter)).Graph.MouseMode = _mouseMode;
					}
			}

			public override bool IsSelected
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
							IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK presenter = (IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)ActivePresenter);
							// When there is no active presenter the conditional gives null, and ??
							// turns that into false, so the command is not selected.
							return ((presenter != null) ? new bool?(presenter.Graph.MouseMode == _mouseMode) : null) ?? false;
					}
			}

			public override string Caption
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
							// The caption is the enum member's name from ToString, not a looked-up
							// string.
							return _mouseMode.ToString();
					}
			}

			public GraphMouseMode Mode
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
							return _mouseMode;
					}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void OnActivePresenterChanged()
			{
					OnIsSelectedChanged();
					base.OnActivePresenterChanged();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void AttachToPresenter(T presenter)
			{
					((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)presenter)).Graph.MouseModeChanged += OnGraphMouseModeChanged;
					// The base call adds the ContentVisibleChanged subscription, so both events
					// are wired for each attached presenter; DetachFromPresenter removes both in
					// the same way.
					base.AttachToPresenter(presenter);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void DetachFromPresenter(T presenter)
			{
					((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)presenter)).Graph.MouseModeChanged -= OnGraphMouseModeChanged;
					base.DetachFromPresenter(presenter);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void OnGraphMouseModeChanged(object sender, EventArgs e)
			{
					OnIsSelectedChanged();
			}
	}
}
