/*
 * Lists soil types with explicit numeric values.
 */
namespace Fennoro.Log.Data.Cpt {
    public enum
    CptSoilType {
        /// <summary>
        /// Invalid is explicitly 0, so default(CptSoilType) and any unset field read as Invalid.
        /// Every other member has a fixed explicit number, so reordering lines does not change
        /// values.
        /// </summary>
        Invalid = 0,
        SensitiveFineGrain = 1,
        Organic = 2,
        Clay = 3,
        SiltyClayToClay = 4,
        ClayeySiltToSiltyClay = 5,
        SandySiltToClayeySilt = 6,
        SiltySandToSandySilt = 7,
        SandToSiltySand = 8,
        Sand = 9,
        GravellySandToSand = 10,
        VeryStiffFineGrain = 11,
        SandToClayeySand = 12,
    }
}
