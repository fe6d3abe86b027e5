namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Marks the graph of a CPT log with cone area factors.
    /// </summary>
    public interface KEMIOEHCDBKCBPBODHHKJAKPJBGLMOGEKCAO : FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH
    {
    }
}
