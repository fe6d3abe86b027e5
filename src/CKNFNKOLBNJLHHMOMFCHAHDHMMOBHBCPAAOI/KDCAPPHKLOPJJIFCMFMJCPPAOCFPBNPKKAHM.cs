namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The presenter-select command the container hands out: Actions.SelectedPresenterCommand.
    /// </summary>
    public class KDCAPPHKLOPJJIFCMFMJCPPAOCFPBNPKKAHM<T> : Actions.SelectedPresenterCommand<T> where T : class
    {
    }
}
