using System;
using System.Collections.Generic;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using MELTALIO;

namespace IXDAREN
{
    /// <summary>
    /// The graph context-menu binder as its callers name it: <see cref="GraphContextMenuController"/>.
    /// </summary>
    public class OEPDLMKJNCNNMBNCEMLCLPGOAOHCMGCGNLHK : GraphContextMenuController
    {
        public void HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(LOCBNIOKNPBIPBPHIEKOLHALLBMDFBCGFIKM control, Func<GPGIDJFKPOEIIFPBFJPNHPEHJAONNBHKHPMC, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler)
        {
            Initialize(control, graphContextMenuHandler);
        }

        public void HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(LOCBNIOKNPBIPBPHIEKOLHALLBMDFBCGFIKM control, Func<GPGIDJFKPOEIIFPBFJPNHPEHJAONNBHKHPMC, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler, Func<GPGIDJFKPOEIIFPBFJPNHPEHJAONNBHKHPMC, bool> graphClickedHandler)
        {
            Initialize(control, graphContextMenuHandler, graphClickedHandler);
        }
    }
}
