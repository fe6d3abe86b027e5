namespace IntervalTrees
{
    /// <summary>
    /// A red-black tree node's colour and children, as the tree's insert balancing reads them.
    /// </summary>
    public interface IRedBlackNode
    {
        IRedBlackNode Left();

        IRedBlackNode Right();

        bool IsBlack();

        bool IsRed();
    }
}
