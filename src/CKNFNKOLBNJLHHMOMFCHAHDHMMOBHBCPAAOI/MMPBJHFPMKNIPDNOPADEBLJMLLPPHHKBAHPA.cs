namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// An entry with a caption (a command or a command group): the obfuscated name of
    /// <see cref="ICaptioned"/>.
    /// </summary>
    public interface MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA : ICaptioned
    {
    }
}
