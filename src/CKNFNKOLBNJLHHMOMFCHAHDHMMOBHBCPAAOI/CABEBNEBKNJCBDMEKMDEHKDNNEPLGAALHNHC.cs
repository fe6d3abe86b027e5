namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// A View > Select command that makes one presenter the active one
    /// (Actions.SelectedPresenterCommand; the container hands out KDCAPPHK…).
    /// </summary>
    public interface CABEBNEBKNJCBDMEKMDEHKDNNEPLGAALHNHC<T> : JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO where T : class
    {
        CABEBNEBKNJCBDMEKMDEHKDNNEPLGAALHNHC<T> Initialize(IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> selector, T presenter);

        T Presenter { get; }
    }
}
