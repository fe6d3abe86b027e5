/*
 * Offers a command that opens the graph of one of a response-test presenter's two log presenters
 * in a GraphViewer, titled with that log presenter's selected detector name. The testTime given
 * through ForTestTime picks which one: nonzero selects the post log presenter and its caption,
 * zero the pre log presenter. GetLogPresenter applies that choice for visibility, execution and
 * the ContentVisibleChanged subscription kept by the Presenter setter, so ForTestTime should be
 * called before a presenter is assigned.
 */
using System;
using System.Runtime.CompilerServices;
using Fennoro.Apps.DisplayLog.Log;
using Commands;
using Infrastructure;
using Localization;
using Presentation;

namespace GraphCommands
{
	public class ShowResponseTestGraphCommand : CommandBase
	{
		private readonly GraphViewer graphViewer;

		private bool isSet;

		private ResponseTestTime testTime;

		private Presenter presenter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShowResponseTestGraphCommand(GraphViewer viewer)
		{
			ModuleInitializer.Initialize();
			if (viewer == null)
			{
				throw new ArgumentNullException();
			}
			graphViewer = viewer;
		}

		/// <summary>
		/// Returns the same instance so the call can be chained right after construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShowResponseTestGraphCommand ForTestTime(ResponseTestTime time)
		{
			testTime = time;
			return this;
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
				// Both flags compare old and new states before the swap, so each notification
				// fires only when its state actually changes.
				bool flag = !CanExecute == CanExecuteFor(value);
				bool flag2 = !IsVisible == IsVisibleFor(value);
				// The handler sits on the chosen log presenter rather than on the response-test
				// presenter, so it is removed from that same log presenter before presenter is
				// replaced.
				LogPresenter logPresenter = GetLogPresenter(presenter);
				if (logPresenter != null)
				{
					logPresenter.ContentVisibleChanged -= Presenter_ContentVisibleChanged;
				}
				presenter = value;
				logPresenter = GetLogPresenter(presenter);
				if (logPresenter != null)
				{
					logPresenter.ContentVisibleChanged += Presenter_ContentVisibleChanged;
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
				if (testTime != 0)
				{
					return StringTable.Get(29800);
				}
				return StringTable.Get(29818);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Execute()
		{
			if (CanExecute)
			{
				LogPresenter logPresenter = GetLogPresenter(presenter);
				graphViewer.Show(logPresenter.Graph, logPresenter.SelectedDetectorName);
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
			return GetLogPresenter(candidate) != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteFor(Presenter candidate)
		{
			LogPresenter logPresenter = GetLogPresenter(candidate);
			return logPresenter != null && logPresenter.ContentVisible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private LogPresenter GetLogPresenter(Presenter candidate)
		{
			// Any presenter other than a ResponseTestPresenter, including null, yields null, which
			// makes the command hidden and disabled.
			ResponseTestPresenter responseTestPresenter = candidate as ResponseTestPresenter;
			if (responseTestPresenter == null)
			{
				return null;
			}
			if (testTime != 0)
			{
				return responseTestPresenter.PostLogPresenter;
			}
			return responseTestPresenter.PreLogPresenter;
		}
	}
}
