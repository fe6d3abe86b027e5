namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// A command wrapping a typed inner command: the obfuscated name of
    /// <see cref="ICommandTopic{T}"/>. The container hands out MCIKGFBC…&lt;T&gt;.
    /// </summary>
    public interface JOIOHLAFENCPIBHIGJFHLIGCNFNPHPOMAIFC<T> : ICommandTopic<T>, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO
        where T : class
    {
    }
}
