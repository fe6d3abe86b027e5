namespace Fennoro.Toolkit.Interfaces.ValueTypes.Data
{
    /// <summary>
    /// Something identified by a value-type key: two of them are the same value type when their keys are equal.
    /// </summary>
    public interface IHasValueTypeKey
    {
        string ValueTypeKey { get; }
    }
}
