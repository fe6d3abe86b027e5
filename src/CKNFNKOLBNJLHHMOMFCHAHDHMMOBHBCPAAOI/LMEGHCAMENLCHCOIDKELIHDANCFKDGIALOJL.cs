namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// A command that shows another command under its own caption (the shape of
    /// <see cref="IReadOnlyPresenter"/>, returning itself from Initialize). The container hands out
    /// MBMCDFFN…, the command adapter of LogGraph.Commands.
    /// </summary>
    public interface LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL : JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO
    {
        LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL Initialize(IAppCommand command);

        void SetCaption(string caption);
    }
}
