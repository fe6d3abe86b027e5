namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// A command that follows the active presenter: the obfuscated name of
    /// <see cref="IPresenterHostTopic{T}"/>.
    /// </summary>
    public interface OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T> : IPresenterHostTopic<T>, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO
        where T : class
    {
    }
}
