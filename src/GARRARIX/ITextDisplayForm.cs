using System;

namespace GARRARIX
{
    /// <summary>
    /// Form that shows read-only text under a title.
    /// </summary>
    public interface ITextDisplayForm : IDisposable
    {
        string Title { get; set; }

        string DisplayText { get; set; }

        void Show();
    }
}
