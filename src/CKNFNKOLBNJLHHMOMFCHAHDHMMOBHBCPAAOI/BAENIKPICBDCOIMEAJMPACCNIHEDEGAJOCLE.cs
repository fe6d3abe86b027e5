/*
 * Unit-system menu command that takes the settings object at construction and adds only a chaining
 * setup step to its base.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// View > Units: makes one unit system the default (Actions.ChangeDefaultUnitSystemCommand).
    /// </summary>
    public class BAENIKPICBDCOIMEAJMPACCNIHEDEGAJOCLE : Actions.ChangeDefaultUnitSystemCommand
    {
        public BAENIKPICBDCOIMEAJMPACCNIHEDEGAJOCLE(DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH settings)
            : base(settings)
        {
        }

        /// <summary>
        /// Calls the base Initialize with the unit system and returns this same instance, so
        /// construction and setup fit in one expression.
        /// </summary>
        public BAENIKPICBDCOIMEAJMPACCNIHEDEGAJOCLE HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(Fennoro.Log.Data.UnitSystem unitSystem)
        {
            Initialize(unitSystem);
            return this;
        }
    }
}
