namespace EVDENIA
{
    /// <summary>
    /// Base of the Tools > MIP detectors commands (single log, multi-log): the menu entry they
    /// share.
    /// </summary>
    public abstract class DOPCIOFINJIAOGIGDPAEGLCBEEDDFIBNNDKH : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        public override string Caption
        {
            get { return "MIP Detectors..."; }
        }
    }
}
