using MELTALIO;

namespace GraphSettings
{
    /// <summary>
    /// What the user may change on an axis, read from the axis's permission flags (Axis.UserPermissions):
    /// the flag the graph's menu uses for showing and hiding the axis gives CanChangeVisibility;
    /// the label, unit and range flags give the title, units and range; the remaining flag gives
    /// the precision.
    /// </summary>
    public sealed class AxisPermissions
    {
        private readonly NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI flags;

        private AxisPermissions(NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI flags)
        {
            this.flags = flags;
        }

        public static implicit operator AxisPermissions(NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI flags)
        {
            return new AxisPermissions(flags);
        }

        public bool CanChangeVisibility { get { return flags.BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK; } }
        public bool CanChangeTitle { get { return flags.MBNEGDMIGPMIHPJIDKHGAGNKJONDMCFBLFBG; } }
        public bool CanChangeUnits { get { return flags.FBEIBFBMAGKMINDIHHHJNGBLMAAEHFLJEIBB; } }
        public bool CanChangeRange { get { return flags.IPEBBLIKFIJFNNJKJMFKBFKBOIIBPACOGMLJ; } }
        public bool CanChangePrecision { get { return flags.PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG; } }
    }
}
