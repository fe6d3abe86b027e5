using System.Collections.Generic;
using Fennoro.Log.Data;
using ColumnValueType = DRARENEX.DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.LHBNBBNHHBDFENMIDHEOLCJBFNDADGBOEFNP;
using ShearWaveLog = DRARENEX.DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.HMEKNBIDJPJLIJFFCMOCPFLMKCMLJJBAHNCM;

namespace Fennoro.Log.Model.Seismic
{
    /// <summary>
    /// A shear-wave velocity column: its line is not read from the rows but from the shear-wave
    /// log's arrival picks, as depth and velocity pairs of the column's series (min, max or average).
    /// </summary>
    public class ShearWaveValueType : ColumnValueType
    {
        private readonly ColumnTypeRel relation;

        public ShearWaveValueType(System.Func<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory, ColumnType column)
            : base(converterFactory, column)
        {
            DRARENEX.DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.GetRoot(column, out relation);
        }

        /// <summary>The velocities of the first series of the log; none for another kind of log.</summary>
        public IEnumerable<float[]> GetShearWaveVelocities(ShearWaveLog log)
        {
            return log?.GetShearWaveVelocities(relation, 0);
        }
    }
}
