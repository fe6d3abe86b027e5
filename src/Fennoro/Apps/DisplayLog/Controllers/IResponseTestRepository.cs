using System;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using IResponseTestLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ;

namespace Fennoro.Apps.DisplayLog.Controllers
{
	/// <summary>
	/// The copy button of a response-test panel: copies the test information (detector names,
	/// compound, concentration, flow) of the other test time's log into this panel's log.
	/// </summary>
	public interface IResponseTestRepository : JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO
	{
		/// <summary>Sets the log the information is copied into (this panel's log).</summary>
		void FindMatchingSaversByLogProperties( IResponseTestLog log );

		/// <summary>Sets the log the information is copied from (the other panel's log).</summary>
		void MergeTimesSavers( IResponseTestLog otherLog );
	}

	public class ResponseTestRepository : MenuCommandBase, IResponseTestRepository
	{
		private IResponseTestLog source;
		private IResponseTestLog target;

		public void FindMatchingSaversByLogProperties( IResponseTestLog log )
		{
			// The event fires only when setting this log changes whether both logs are set.
			bool changed = CanExecute ^ BothSet( source, log );
			target = log;
			if ( changed )
				OnCanExecuteChanged();
		}

		public void MergeTimesSavers( IResponseTestLog otherLog )
		{
			bool changed = CanExecute ^ BothSet( otherLog, target );
			source = otherLog;
			if ( changed )
				OnCanExecuteChanged();
		}

		/// <summary>
		/// True only when both a source and a target are set. Execute relies on this.
		/// </summary>
		public override bool CanExecute
		{
			get { return BothSet( source, target ); }
		}

		private static bool BothSet( IResponseTestLog a, IResponseTestLog b )
		{
			return a != null && b != null;
		}

		public override string Caption
		{
			get { return StringTable.Get( 29360 ); }
		}

		public override void Execute()
		{
			// Loops over the source's detectors, so the target needs at least as many. Target
			// detectors past the source's count stay as they were.
			for ( int i = 0; i < source.Detectors.Count; i++ )
			{
				target.Detectors[i] = source.Detectors[i];
			}

			target.CompoundName = source.CompoundName;
			target.Concentration = source.Concentration;
			target.Flow = source.Flow;
		}
	}
}
