using System;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using IResponseTestController = GARRARIX.IMipLogPresenter;
using IResponseGraphLoader = NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.JAMJKMFOOIJLBFAHIMMLCCEPCPNICGHAFENJ;

namespace Fennoro.Apps.DisplayLog.Controllers
{
	/// <summary>
	/// The add button of a response-test panel: opens a saved response test (or a MIP log's test)
	/// of the panel's test time and shows it in the panel.
	/// </summary>
	public interface IDataSaver : JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO
	{
		/// <summary>Binds the command to the panel it loads into, and returns it.</summary>
		IDataSaver ForController( IResponseTestController controller );
	}

	public class ResponseTestLoadCommand : MenuCommandBase, IDataSaver
	{
		private readonly IResponseGraphLoader loader;
		private IResponseTestController controller;

		public ResponseTestLoadCommand( IResponseGraphLoader loader )
		{
			if ( loader == null )
				throw new ArgumentNullException();
			this.loader = loader;
		}

		/// <summary>
		/// Set the controller before reading Caption or calling Execute.
		/// </summary>
		public IDataSaver ForController( IResponseTestController controller )
		{
			this.controller = controller;
			return this;
		}

		public override string Caption
		{
			get { return string.Format( StringTable.Get( 29408 ), controller.LogTime ); }
		}

		public override void Execute()
		{
			// A cancelled or failed load leaves the current log in the panel.
			var log = loader.DKCNEFDDNEKMDINPPAFGLABFNPPGNEMDLCKO( controller.LogTime );
			if ( log != null )
			{
				controller.Log = log;
			}
		}
	}
}
