namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The obfuscated name of <see cref="MenuCommandBase"/>, the base of menu commands.
    /// </summary>
    public abstract class HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM : MenuCommandBase
    {
    }
}
