/*
 * A command that adds its current log to a host's multi-log view when executed. The host is
 * attached once through the chaining method below, and Execute does nothing while Log is null.
 */
using System;

namespace GARRARIX

{
	public class MCPIPPOHHNABGKONMKIKEIGILGPAHNEMPKCB : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CFEHOHLDNBGDEMJEHAEHHGMLCLKLLJOCOGGI

	{
	    private BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH multiLogHost;

	    private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log;

		public MCPIPPOHHNABGKONMKIKEIGILGPAHNEMPKCB()

		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
		}

		/// <summary>
		/// Attaches the host only once. A second call throws InvalidOperationException, and a null
		/// host throws ArgumentNullException. Returns this so calls can chain.
		/// </summary>
		public MCPIPPOHHNABGKONMKIKEIGILGPAHNEMPKCB HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH host)

		{
			if (multiLogHost != null) {
			    throw new InvalidOperationException();
			}

			if (host == null) {
			    throw new ArgumentNullException();
			}

			multiLogHost = host;

			return this;
		}

		public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ Log

		{
			get {
			    return log;
			}
			set {
			    // Captured before assigning, so OnCanExecuteChanged fires only when Log moves
			    // between null and non-null, not when one log replaces another.
			    var wasEnabled = CanExecute;
			    log = value;

			    if (wasEnabled != CanExecute) {
			        OnCanExecuteChanged();
			    }
			}
		}

		public override bool CanExecute

		{
			get {
			    return IsValidLog(Log);
			}
		}

		private bool IsValidLog(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ candidate)

		{
			return candidate != null;
		}

		public override void Execute()

		{
			if (!CanExecute) {
			    return;
			}

			multiLogHost.AddToMultiLogView(Log);
		}
	}
}
