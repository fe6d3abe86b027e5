namespace IXDAREN
{
    /// <summary>
    /// The drop-down list presenter the container hands out: <see cref="ComboBoxPresenter{T}"/>.
    /// </summary>
    public class AHNDEMHPHHCFOOMDPKBJLPOONABCJLNKPHEK<T> : ComboBoxPresenter<T>
    {
        public AHNDEMHPHHCFOOMDPKBJLPOONABCJLNKPHEK(NDGFLFMLMLCBJDJJKAFPAJBBEGHOBPGFAPOP view, BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN executor)
            : base(view, executor)
        {
        }
    }
}
