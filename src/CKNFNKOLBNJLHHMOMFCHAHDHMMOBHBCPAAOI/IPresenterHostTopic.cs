/*
 * Topic that holds one active presenter of reference type T, which callers can read and replace.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    public interface IPresenterHostTopic<T> : ITopic
        where T : class
    {
        T ActivePresenter { get; set; }
    }
}
