namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// A command bound to a stacked log graph: the obfuscated name of <see cref="ILogGraphTopic"/>.
    /// </summary>
    public interface NGCHJHILOMCOHLMOEPHANLOFILNOJFDEHIEN : ILogGraphTopic, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO
    {
    }
}
