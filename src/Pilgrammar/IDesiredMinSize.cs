namespace Pilgrammar
{
    /// <summary>
    /// A control that reports its minimum size: the readable name of IXDAREN.AKHHGK….
    /// </summary>
    public interface IDesiredMinSize : IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD
    {
    }
}
