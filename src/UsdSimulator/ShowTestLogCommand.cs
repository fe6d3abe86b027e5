/*
 * Runs a command that opens the form of the current test log, passing it the shared
 * SimulatorContext. Setting Log raises LogChanged and feeds two bindings: the first turns the log
 * into a TestLog, giving null for other LogBase kinds. The second turns that into the bool held in
 * canExecute, which is true only when the TestLog has at least one test. Each change of that bool
 * is forwarded to OnCanExecuteChanged. Execute checks CanExecute before the cast.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Bindings;
using Commands;
using Logs;
using Services;
using Utilities;

namespace UsdSimulator
{
	public class ShowTestLogCommand : CommandBase
	{
		private readonly SimulatorContext context;
		private readonly BindableValue<bool> canExecute;
		private LogBase currentLog;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShowTestLogCommand(SimulatorContext Ctx, ProcessInfo ProcessInfo, BindingScope MainForm)
		{
			if ((null == Ctx || null == ProcessInfo))
			{
				throw new ArgumentNullException();
			}

			// Kept for Execute, which hands it to ShowForm.
			context = Ctx;

			BindableValue<TestLog> testLog = Bind.Create<BindableValue<TestLog>, LogBase, TestLog>(BindingBuilder.For<TestLog>(MainForm).From<LogBase>((Expression<Func<LogBase>>)(() => Log)).WithConversion(log => {
				return log as TestLog;
			}));

			canExecute = FluentExtensions.Apply<BindableValue<bool>>(Bind.Create<BindableValue<bool>, TestLog, bool>(BindingBuilder.For<bool>(MainForm).From<TestLog>((IBindingSource<TestLog>)testLog).WithConversion(log => {
				// True only for a TestLog holding tests: a TestLog whose Tests sequence is empty
				// gives false, as does a non-TestLog log.
				return log != null && Enumerable.Count(log.Tests) > 0;
			})), SubscribeCanExecute);
		}

		public LogBase Log
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return currentLog;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Reassigning the same instance returns early and raises no event.
				if (object.ReferenceEquals(value, currentLog))
				{
					return;
				}

				currentLog = value;

				OnLogChanged();
			}
		}

		public event EventHandler LogChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnLogChanged()
		{
			if (null != LogChanged)
			{
				LogChanged.Invoke(this, EventArgs.Empty);
			}
		}

		public override bool CanExecute
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return canExecute.Value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Execute()
		{
			// With no TestLog or an empty one this returns, so the cast and ShowForm call run only
			// for a log with tests.
			if ((!CanExecute))
			{
				return;
			}

			(currentLog as TestLog).ShowForm(context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SubscribeCanExecute(BindableValue<bool> value)
		{
			value.ValueChanged += OnCanExecuteValueChanged;
		}

		/// <summary>
		/// Relays each change of the bound bool to OnCanExecuteChanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCanExecuteValueChanged(object sender, EventArgs e)
		{
			OnCanExecuteChanged();
		}

	}
}
