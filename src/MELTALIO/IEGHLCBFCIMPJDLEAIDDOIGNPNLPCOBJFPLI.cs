namespace MELTALIO
{
    /// <summary>
    /// An axis under the name the log layers use; Axis implements it.
    /// </summary>
    public interface IEGHLCBFCIMPJDLEAIDDOIGNPNLPCOBJFPLI : IGraphAxis
    {
    }
}
