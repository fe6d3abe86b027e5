using System;
using System.Drawing;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using IResponseTestController = GARRARIX.IMipLogPresenter;
using IResponseTestLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ;

namespace Fennoro.Apps.DisplayLog.Controllers
{
	/// <summary>Makes the "set peak here" item of a response graph's context menu.</summary>
	public interface IPeakCommandFactory
	{
		JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO Create( IResponseTestController view, PointF peak );
	}

	/// <summary>Makes the "set baseline here" item of a response graph's context menu.</summary>
	public interface IBaseLineCommandFactory
	{
		JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO Create( IResponseTestController view, float baseLine );
	}

	/// <summary>Makes the item that removes the user's baseline and peak of the selected detector.</summary>
	public interface IRemoveBaseLineCommandFactory
	{
		JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO Create( IResponseTestController view );
	}

	/// <summary>Makes the command that shows a response log's test information (its .INF text).</summary>
	public interface ILogCommandFactory
	{
		PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH Create( IResponseTestLog log );
	}

	public class ResponseGraphCommandFactory : IPeakCommandFactory, IBaseLineCommandFactory, IRemoveBaseLineCommandFactory
	{
		public JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO Create( IResponseTestController view, PointF peak )
		{
			return new SetPeakCommand( view, peak );
		}

		public JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO Create( IResponseTestController view, float baseLine )
		{
			return new SetBaseLineCommand( view, baseLine );
		}

		public JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO Create( IResponseTestController view )
		{
			return new ClearUserMarksCommand( view );
		}

		private class SetPeakCommand : MenuCommandBase
		{
			private readonly IResponseTestController view;
			private readonly PointF peak;

			public SetPeakCommand( IResponseTestController view, PointF peak )
			{
				this.view = view;
				this.peak = peak;
			}

			public override string Caption
			{
				get { return StringTable.Get( 29476 ); }
			}

			public override void Execute()
			{
				view.Log.UserPeaks[view.SelectedDetector.ColumnType] = peak;
			}
		}

		private class SetBaseLineCommand : MenuCommandBase
		{
			private readonly IResponseTestController view;
			private readonly float baseLine;

			public SetBaseLineCommand( IResponseTestController view, float baseLine )
			{
				this.view = view;
				this.baseLine = baseLine;
			}

			public override string Caption
			{
				get { return StringTable.Get( 29442 ); }
			}

			public override void Execute()
			{
				// Applies only to the selected detector's column type and replaces any baseline
				// already stored for it.
				view.Log.UserBaseLines[view.SelectedDetector.ColumnType] = baseLine;
			}
		}

		private class ClearUserMarksCommand : MenuCommandBase
		{
			private readonly IResponseTestController view;

			public ClearUserMarksCommand( IResponseTestController view )
			{
				this.view = view;
			}

			public override string Caption
			{
				get { return StringTable.Get( 29502 ); }
			}

			/// <summary>
			/// Clears the peak and the baseline of the selected detector only; marks on other
			/// detectors stay. The peak then falls back to the computed one.
			/// </summary>
			public override void Execute()
			{
				view.Log.UserPeaks.Remove( view.SelectedDetector.ColumnType );
				view.Log.UserBaseLines.Remove( view.SelectedDetector.ColumnType );
			}
		}
	}

	/// <summary>
	/// Shows a response log's test information in the text window, like the .INF entry of the
	/// viewer's log menus.
	/// </summary>
	public class LogInfoCommandFactory : ILogCommandFactory
	{
		private readonly Func<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP> windowFactory;
		private readonly Func<KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC> binderFactory;

		public LogInfoCommandFactory( Func<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP> windowFactory, Func<KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC> binderFactory )
		{
			if ( windowFactory == null || binderFactory == null )
				throw new ArgumentNullException();
			this.windowFactory = windowFactory;
			this.binderFactory = binderFactory;
		}

		public PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH Create( IResponseTestLog log )
		{
			return new OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.DBNHAMJGHOIGPADLJMJFMGPDFCHNGLAINBCJ<IResponseTestLog>(
				windowFactory(), binderFactory(), l => ( ( DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG )l ).InfText ).HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI( log );
		}
	}
}
