namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// A presenter that has only read-only properties.
    /// </summary>
    public interface IReadOnlyPresenter : ITopic
    {
        /// <summary>
        /// Initializes the presenter with the supplied model.
        /// </summary>
        /// <param name="model">
        /// Model used to initial this presenter.
        /// </param>
        /// <returns>
        /// Self
        /// </returns>
        IReadOnlyPresenter Initialize(IAppCommand model);

        /// <summary>
        /// Sets the caption of the presenter display.
        /// </summary>
        /// <param name="caption">
        /// The new caption.
        /// </param>
        void SetCaption(string caption);
    }
}
