/*
 * Offers a command that opens the current multi-log presenter's graph in a GraphViewer under a
 * composed title. The Presenter setter keeps a ContentVisibleChanged subscription only while the
 * presenter is a MultiLogPresenter. It raises visibility and can-execute notifications when a new
 * presenter changes those states, and CanExecute also follows the presenter's content visibility.
 */
using System;
using System.Runtime.CompilerServices;
using Commands;
using Infrastructure;
using Localization;
using Presentation;

namespace GraphCommands
{
	public class ShowMultiLogGraphCommand : CommandBase
	{
		private readonly GraphViewer graphViewer;

		private Presenter presenter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShowMultiLogGraphCommand(GraphViewer viewer)
		{
			ModuleInitializer.Initialize();
			if (viewer == null)
			{
				throw new ArgumentNullException();
			}
			graphViewer = viewer;
		}

		public Presenter Presenter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return presenter;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Each flag is true only when the state differs between the old and new presenter:
				// with CanExecute true now and CanExecuteFor(value) false, !true == false gives
				// true, so OnCanExecuteChanged fires after the swap.
				bool flag = !CanExecute == CanExecuteFor(value);
				bool flag2 = !IsVisible == IsVisibleFor(value);
				// IsVisible still reflects the old presenter here, so the handler is removed only
				// from a MultiLogPresenter it was added to.
				if (IsVisible)
				{
					presenter.ContentVisibleChanged -= Presenter_ContentVisibleChanged;
				}
				presenter = value;
				if (IsVisible)
				{
					presenter.ContentVisibleChanged += Presenter_ContentVisibleChanged;
				}
				if (flag2)
				{
					OnIsVisibleChanged();
				}
				if (flag)
				{
					OnCanExecuteChanged();
				}
			}
		}

		public override string Caption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(29834);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Execute()
		{
			if (CanExecute)
			{
				MultiLogPresenter multiLogPresenter = (MultiLogPresenter)presenter;
				// Assumes the graph holds at least one log; the peaks-aligned text fills the
				// second slot only when PeaksAligned is set, otherwise an empty string does.
				string title = string.Format(StringTable.Get(29868), multiLogPresenter.MultiLogGraph.Logs[0].GetValueTypeTitle(multiLogPresenter.MultiLogGraph.ValueType), multiLogPresenter.MultiLogGraph.PeaksAligned ? StringTable.Get(29884) : "");
				graphViewer.Show(multiLogPresenter.Graph, title);
			}
		}

		public override bool IsVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return IsVisibleFor(presenter);
			}
		}

		public override bool CanExecute
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CanExecuteFor(presenter);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Presenter_ContentVisibleChanged(object sender, EventArgs e)
		{
			OnCanExecuteChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsVisibleFor(Presenter candidate)
		{
			return candidate is MultiLogPresenter;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CanExecuteFor(Presenter candidate)
		{
			// A MultiLogPresenter with hidden content leaves the command visible but disabled.
			return IsVisibleFor(candidate) && candidate.ContentVisible;
		}
	}
}
