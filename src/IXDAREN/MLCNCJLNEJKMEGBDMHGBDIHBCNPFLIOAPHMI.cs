using System;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;

namespace IXDAREN
{
    /// <summary>
    /// A view that holds several child views and shows the active one
    /// (<see cref="KPIFJLJLPGHDMIAOLGDFJHEAAPKFDNMICKMG"/>).
    /// </summary>
    public interface MLCNCJLNEJKMEGBDMHGBDIHBCNPFLIOAPHMI : AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD, IDisposable
    {
        MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD> Views { get; }

        AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD ActiveView { get; set; }
    }
}
