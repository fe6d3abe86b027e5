using System;

namespace IXDAREN
{
    /// <summary>
    /// A presenter for a drop-down list of items (<see cref="ComboBoxPresenter{T}"/>).
    /// </summary>
    public interface OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<T>
    {
        OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<T> Initialize(Func<T, string> displayFunc);

        ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> Items { get; }

        T SelectedItem { get; set; }

        event EventHandler SelectedItemChanged;

        AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD View { get; }

        void Accessible(bool enabled);

        void Refresh();
    }
}
