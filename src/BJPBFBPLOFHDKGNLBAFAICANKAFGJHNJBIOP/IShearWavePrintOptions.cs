/*
 * Internal set of print choices: the selected shear-wave arrival point collection and whether to
 * print the velocity table, velocity graph and shear waves.
 */
using Fennoro.Log.Data.Seismic;

namespace BJPBFBPLOFHDKGNLBAFAICANKAFGJHNJBIOP
{
    internal interface IShearWavePrintOptions
    {
        ShearWaveArrivalPointCollection SelectedPointCollection { get; set; }
        bool PrintVelocityTable { get; set; }
        bool PrintVelocityGraph { get; set; }
        bool PrintShearWaves { get; set; }
    }
}
