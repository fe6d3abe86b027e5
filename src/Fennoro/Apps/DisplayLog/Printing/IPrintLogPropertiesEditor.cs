namespace Fennoro.Apps.DisplayLog.Printing
{
    /// <summary>
    /// The options panel of a log's printout: a properties-dialog editor that is disposed with
    /// the dialog.
    /// </summary>
    public interface IPrintLogPropertiesEditor : DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.IDEOHANGOCMOMINIBLPOHJDEHNEMKDECGMLB, System.IDisposable
    {
    }
}
