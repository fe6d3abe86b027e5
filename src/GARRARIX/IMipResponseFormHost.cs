/*
 * Disposable owner that exposes one BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH form, read-only.
 */
using System;

namespace GARRARIX
{
    public interface MEMADNJCKOKCFLHOJIOOFLKLGGNOOPLHJIAG : IDisposable
    {
        BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH Form { get; }
    }
}
