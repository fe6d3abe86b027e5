/*
 * Disposable form that can be shown and has a settable title and display text.
 */
using System;

namespace GARRARIX
{
    public interface IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP : IDisposable
    {
        string Title { get; set; }

        string DisplayText { get; set; }

        void Show();
    }
}
