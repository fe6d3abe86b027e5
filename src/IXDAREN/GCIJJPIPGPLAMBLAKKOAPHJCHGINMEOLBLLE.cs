namespace IXDAREN
{
    /// <summary>
    /// The graph options dialog the container hands out: <see cref="GraphOptionsDialog"/>.
    /// </summary>
    public class GCIJJPIPGPLAMBLAKKOAPHJCHGINMEOLBLLE : GraphOptionsDialog
    {
    }
}
