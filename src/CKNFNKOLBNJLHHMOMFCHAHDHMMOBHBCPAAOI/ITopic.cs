namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    using System;

    /// <summary>
    /// Topic object
    /// </summary>
    public interface ITopic : ICaptioned, IAppCommand
    {
        /// <summary>
        /// Returns true if visible
        /// </summary>
        bool IsVisible { get; }

        /// <summary>
        /// Raised when visibility changes
        /// </summary>
        event EventHandler IsVisibleChanged;

        /// <summary>
        /// Returns true if selected
        /// </summary>
        bool IsSelected { get; }

        /// <summary>
        /// Raised when selection changes
        /// </summary>
        event EventHandler IsSelectedChanged;

        /// <summary>
        /// Occurs when the caption of the topic is changed.
        /// </summary>
        event EventHandler CaptionChanged;
    }
}
