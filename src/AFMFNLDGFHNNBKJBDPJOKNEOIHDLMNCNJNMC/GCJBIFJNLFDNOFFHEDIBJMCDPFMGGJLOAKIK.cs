namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    /// <summary>
    /// A node of the layer tree: its layer, and the subtrees of the layers above (Left) and below
    /// (Right) it; a missing subtree is null.
    /// </summary>
    public interface GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK
    {
        Model.ThickSegment Value { get; }

        GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK Left();

        GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK Right();
    }
}
