/*
 * Carries event data about units: an abstract base for change events and a concrete type for
 * message events. The change base stores a required source and reads the current unit from it for
 * a given world, while subclasses supply the old unit and the changed test. The message type pairs
 * a string with a unit and exposes both through getters.
 */
using DRARENEX;
using System;

namespace UnitEvents
{
    public abstract class UnitChangedEventArgs : EventArgs
    {
        public UnitChangedEventArgs(HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI source)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Rejecting a null source here lets GetNewUnit dereference unitSource without a check.
            if (source == null)
            {
                throw new ArgumentNullException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(75108));
            }
            this.unitSource = source;
        }

        /// <summary>
        /// Reads the unit from the stored source for the given world.
        /// </summary>
        public virtual EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetNewUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF world)
        {
            return this.unitSource.GetUnit(world);
        }

        public abstract bool UnitHasChanged(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF world);

        public abstract EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetOldUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF world);

        protected readonly HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI unitSource;
    }

    public class UnitMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Neither argument is checked, so both getters can return null.
        /// </summary>
        public UnitMessageEventArgs(string message, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            this.message = message;
            this.unit = unit;
        }

        public string GetMessage()
        {
            return this.message;
        }

        public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetUnit()
        {
            return this.unit;
        }

        private string message;

        private EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit;
    }
}
