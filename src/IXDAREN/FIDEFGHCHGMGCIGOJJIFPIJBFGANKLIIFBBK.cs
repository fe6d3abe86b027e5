namespace IXDAREN
{
    /// <summary>
    /// A presenter that shows a graph: the graph toolbar commands autoscale it, turn its axis and
    /// switch its mouse mode.
    /// </summary>
    public interface FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK : PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM
    {
        MELTALIO.JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF Graph { get; }

        bool OrientationChangeAllowed { get; }

        void Autoscale();
    }
}
