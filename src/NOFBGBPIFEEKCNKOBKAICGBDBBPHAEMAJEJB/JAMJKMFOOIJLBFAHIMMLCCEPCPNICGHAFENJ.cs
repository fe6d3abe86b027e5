namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// Opens saved response-test or depth log files as response graphs: one for a pre or post
    /// test, all of them for the multi-log view.
    /// </summary>
    public interface JAMJKMFOOIJLBFAHIMMLCCEPCPNICGHAFENJ
    {
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ DKCNEFDDNEKMDINPPAFGLABFNPPGNEMDLCKO(Fennoro.Apps.DisplayLog.Log.ResponseTestTime testTime);

        System.Collections.Generic.List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> CLHECCBNPKLBJIMPMCDGAEECOKHLJHLNOCOE();
    }
}
