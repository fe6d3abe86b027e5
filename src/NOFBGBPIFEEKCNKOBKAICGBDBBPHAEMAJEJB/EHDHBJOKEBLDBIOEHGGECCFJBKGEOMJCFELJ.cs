using System.Collections.Generic;
using System.ComponentModel;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// The depth/pressure rows as a grid binds them: which edits the grid allows and the hook
    /// that supplies a new row.
    /// </summary>
    public interface EHDHBJOKEBLDBIOEHGGECCFJBKGEOMJCFELJ : IList<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>
    {
        bool AllowEdit { get; set; }

        bool AllowNew { get; set; }

        bool AllowRemove { get; set; }

        event AddingNewEventHandler AddingNew;
    }
}
