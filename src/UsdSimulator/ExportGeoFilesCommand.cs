/*
 * Runs a command that asks the user for a folder and exports the current test log's tests there in
 * the geo file format. Setting Log raises LogChanged and feeds two bindings: the first turns the
 * log into a TestLog, giving null for other LogBase kinds, and the second turns that into the bool
 * held in canExecute. Each change of that bool is forwarded to OnCanExecuteChanged. Execute checks
 * CanExecute again before the cast to TestLog.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Bindings;
using Commands;
using Logs;
using Services;
using Utilities;

namespace UsdSimulator
{
	public class ExportGeoFilesCommand : CommandBase
	{
		private readonly SimulatorContext context;
		private readonly BindableValue<bool> canExecute;
		private LogBase currentLog;

		public ExportGeoFilesCommand(SimulatorContext Ctx, ProcessInfo ProcessInfo, BindingScope MainForm)
		{
			if ((null == Ctx || null == ProcessInfo))
			{
				throw new ArgumentNullException();
			}

			context = Ctx;

			// Yields the Log value as a TestLog, or null when no log is set or it is another
			// LogBase type.
			BindableValue<TestLog> testLog = Bind.Create<BindableValue<TestLog>, LogBase, TestLog>(BindingBuilder.For<TestLog>(MainForm).From<LogBase>((Expression<Func<LogBase>>)(() => Log)).WithConversion(log => {
				return log as TestLog;
			}));

			// Makes the command executable whenever any TestLog is present; SubscribeCanExecute is
			// supplied so value changes reach OnCanExecuteChanged.
			canExecute = FluentExtensions.Apply<BindableValue<bool>>(Bind.Create<BindableValue<bool>, TestLog, bool>(BindingBuilder.For<bool>(MainForm).From<TestLog>((IBindingSource<TestLog>)testLog).WithConversion(log => {
				return log != null;
			})), SubscribeCanExecute);
		}

		public LogBase Log
		{
			get
			{
				return currentLog;
			}
			set
			{
				// Assigning the same instance again returns early, so LogChanged is not raised
				// twice for one log.
				if (System.Object.ReferenceEquals(value, currentLog))
				{
					return;
				}

				// The field is set before the event so handlers reading Log see the new log.
				currentLog = value;

				OnLogChanged();
			}
		}

		public event EventHandler LogChanged;

		protected virtual void OnLogChanged()
		{
			if (null != LogChanged)
			{
				LogChanged.Invoke(this, EventArgs.Empty);
			}
		}

		public override bool CanExecute
		{
			get { return canExecute.Value; }
		}

		public override void Execute()
		{
			// Covers direct calls while no TestLog is set, so the cast below never yields null.
			if ((!CanExecute))
			{
				return;
			}

			string selectedPath;
			using (var dialog = new FolderBrowserDialog())
			{
				// Cancel ends the command without exporting.
				if ((dialog.ShowDialog() == DialogResult.Cancel))
				{
					return;
				}

				// The path is read inside the using block, before the dialog is disposed.
				selectedPath = dialog.SelectedPath;
			}

			(currentLog as TestLog).Tests.ExportToGeoFileFormat(selectedPath, true);
		}

		private void SubscribeCanExecute(BindableValue<bool> value)
		{
			value.ValueChanged += OnCanExecuteValueChanged;
		}

		private void OnCanExecuteValueChanged(object sender, EventArgs e)
		{
			OnCanExecuteChanged();
		}
	}
}
