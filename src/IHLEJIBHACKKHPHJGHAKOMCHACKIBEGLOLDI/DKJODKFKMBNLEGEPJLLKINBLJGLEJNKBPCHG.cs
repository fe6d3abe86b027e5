namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Marks the graph of a CPT log of the Gregg kind.
    /// </summary>
    public interface DKJODKFKMBNLEGEPJLLKINBLJGLEJNKBPCHG : FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH
    {
    }
}
