namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Finds the companion data file that belongs to a log file.
    /// </summary>
    public interface PFAAJCMOOCDPHOGGMIKCNIGBDHGAHJBADDGO
    {
        string KEBEAFFEGMLGPDNOPFIBMLJLCKLLCKMPEBFE(string p0);
    }
}
