using System;
using System.ComponentModel;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;

namespace IXDAREN
{
    /// <summary>
    /// A list of presenters with one active presenter, shown in one view
    /// (<see cref="KINHCDBAEPCCHBGJNMPIPBFFOMFINIFHOEKF{T}"/>).
    /// </summary>
    public interface POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> : INotifyPropertyChanged where T : class
    {
        MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> Presenters { get; }

        T ActivePresenter { get; set; }

        event EventHandler ActivePresenterChanged;

        AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD View { get; }
    }
}
