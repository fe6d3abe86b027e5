using DRARENEX;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    // abstraction for HL8610 'I' Type 'Pressure Nodes'
    public interface IPressureNode : BNFBGPHLJIPGHKKGKBHNJHCKOEEOHGEEFCNF
    {
        /// <summary>
        /// Pressure and NodeIndex are read-only here, so SetPressure is the only way to change both
        /// together.
        /// </summary>
        float Pressure
        {
            get;
        }
        int NodeIndex
        {
            get;
        }
        void SetPressure(float p0, int p1);
    }
}
