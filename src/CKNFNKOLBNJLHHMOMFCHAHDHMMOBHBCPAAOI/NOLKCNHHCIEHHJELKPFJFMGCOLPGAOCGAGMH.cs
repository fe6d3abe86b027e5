namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// A mouse-mode command: the obfuscated name of <see cref="IGraphMouseModeTopic"/>.
    /// </summary>
    public interface NOLKCNHHCIEHHJELKPFJFMGCOLPGAOCGAGMH : IGraphMouseModeTopic, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO
    {
    }
}
