namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Topic that has a caption presenter property.
    /// </summary>
    public interface ICaptioned
    {
        /// <summary>
        /// Gets the caption of the topic.
        /// </summary>
        string Caption { get; }
    }
}
