using System;
using System.ComponentModel;

namespace Wizard
{
    /// <summary>
    /// A page of the wizard (<see cref="WizardPage"/>): its navigation permissions, its view, the
    /// finish action, and the events raised as the user moves through the pages.
    /// </summary>
    public interface IWizardPage
    {
        bool IsVisible { get; }

        bool NextAllowed { get; }

        bool BackAllowed { get; }

        bool IsFinishPage { get; }

        bool IsBusy { get; set; }

        Action FinishAction { get; set; }

        object View { get; }

        void Initialize();

        void Reset();

        event EventHandler NextAllowedChanged;

        event EventHandler BackAllowedChanged;

        event EventHandler Enter;

        event EventHandler BackOrCancel;

        event CancelEventHandler NextOrFinishing;

        event EventHandler NextOrFinished;

        event EventHandler PrevTestClicked;

        void OnEnter();

        void OnBackOrCancel();

        void OnNextOrFinishing(CancelEventArgs e);

        void OnNextOrFinished();

        void OnPrevTestClicked();
    }
}
