/*
 * Enumerates every kind of log the data layer knows.
 */
namespace Fennoro.Log.Data {

    /// <summary>
    /// Invalid is -1. The other 25 members are numbered 0 to 24 in order, so default(LogType) is
    /// EC, and inserting a member in the middle would shift every later number.
    /// </summary>
    public enum
    LogType {
        EC,
        Hpt,
        Mip,
        MipResponse,
        HptDissipation,
        Cpt,
        HptPermeameter,
        HptPermeameterTime,
        ECTime,
        MipHpt,
        MipHptTime,
        FFD,
        FFDHpt,
        FFDTime,
        FFDHptTime,
        CptGregg,
        Pelraro,
        MipTimeLog,
        OpticalEC,
        Oip,
        OipTime,
        OipHpt,
        OipHptTime,
        ShearWave,
        MagLH,
        Invalid = -1
    }
}
