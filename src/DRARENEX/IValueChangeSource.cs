/*
 * Lets callers attach or detach an event handler for a given log object, and exposes a settable
 * ValueType.
 */
using System;

namespace DRARENEX
{
    public interface IValueChangeSource
    {
        void Subscribe(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler);
        void Unsubscribe(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler);
        KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType { get; set; }
    }
}
