namespace OBDAREN
{
    /// <summary>
    /// The message-box service the container hands out: the Windows Forms message box of
    /// RalmeRio (<see cref="RalmeRio.FormsMessageBox"/>).
    /// </summary>
    public class CPPBECHBDMDJHFMEGGMEJJBINMIKLGJDCFEP : RalmeRio.FormsMessageBox, BJGCOKJKGNFNFHPBLAKDFDEPGJMIODDJJNHH
    {
    }
}
