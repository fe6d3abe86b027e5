/*
 * Declares the contract for a shear-wave log object: its test set, current channel, arrival series
 * and velocity lookups, plus saving, loading and clearing of its shear-wave data. Implementations
 * are disposable.
 */
using System;
using System.Collections.Generic;
using Fennoro.Log.Data;
using Fennoro.Log.Data.Seismic;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// A shear-wave (seismic) log: its tests, arrival picks and velocities.
    /// </summary>
    public interface NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA : IDisposable
    {
        EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.ECHJDLHJMEKPEKIELJCKFNNHDECGIPDFKPCO Tests { get; }
        int Channel { get; }
        ShearWaveArrivalSeriesCollection ArrivalSeriesCollection { get; }
        int NumberOfIndexes { get; }
        string GetShearWaveVelocitySeriesName(int p0);
        float GetShearWaveVelocityFromRow(ColumnTypeRel p0, DRARENEX.FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL p1, int p2);
        void SaveShearWaveData(bool p0);
        void LoadShearWaveData(bool p0, bool p1);
        void ClearShearWaveData();
        /// <summary>
        /// Channel has no setter, so the channel is changed only through SetChannel.
        /// </summary>
        void SetChannel(int p0);
        IEnumerable<float[]> GetShearWaveVelocities(ColumnTypeRel p0, int p1);
        float GetConvertedVerticalOffset();
    }
}
