namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The collection a MIP response graph belongs to: a response graph registers itself once it is
    /// set up, and asks the collection to redraw the annotations (baselines, peaks) it shows.
    /// </summary>
    public interface BNGOKHBEGPBCPDHKGIECGAJMJECJPIKKHECA
    {
        void ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD(LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ p0);
        void PHAOMLLONIHGBMCMMLLGKHMNGIHLPAJCMBCK();
    }
}
