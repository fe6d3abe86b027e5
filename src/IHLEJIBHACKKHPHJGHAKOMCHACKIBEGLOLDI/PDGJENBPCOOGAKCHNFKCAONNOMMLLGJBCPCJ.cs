namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Marks the graph of an FFD log.
    /// </summary>
    public interface PDGJENBPCOOGAKCHNFKCAONNOMMLLGJBCPCJ : FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH
    {
    }
}
