namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Marks the graph of an HPT log.
    /// </summary>
    public interface FBDEHKDGBNICCCKPKJNHPHCKHHLLCHIPGJGB : FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH
    {
    }
}
