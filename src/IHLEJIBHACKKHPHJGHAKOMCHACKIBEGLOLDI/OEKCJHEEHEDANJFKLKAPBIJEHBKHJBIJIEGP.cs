namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Loads the pre and post response tests that belong to a MIP log file.
    /// </summary>
    public interface OEKCJHEEHEDANJFKLKAPBIJEHBKHJBIJIEGP
    {
        void Initialize(string p0, IDetectorList p1, GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD p2);
        OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PreResponse { get; }
        OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PostResponse { get; }
    }
}
