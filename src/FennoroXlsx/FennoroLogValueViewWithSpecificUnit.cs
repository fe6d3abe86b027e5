namespace FennoroXlsx
{
    using System.Linq.Expressions;

    using Fennoro.Log;
    using Fennoro.Log.Data;
    using FennoroLog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
    using FennoroLogValueTypeChangedEventArgs = DRARENEX.IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA;
    using LogValueBase = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;


    /// <summary>
    /// Represents details of a change to a Fennoro Log value type, together with the code of
    /// a specific unit that the value is to be expressed in.
    /// </summary>
    public class FennoroLogValueViewWithSpecificUnit : FennoroLogValueTypeChangedEventArgs
    {
        // Methods - CONST
        /// <summary>
        /// Initializes a new instance of the <see cref="FennoroLogValueViewWithSpecificUnit"/> object, providing the change and information about
        /// the value and designated unit.
        /// </summary>
        /// <param name="changedKind">The kind of change made.</param>
        /// <param name="log">The Fennoro Log that holds the value.</param>
        /// <param name="valueBase">The Fennoro Log value that changed.</param>
        /// <param name="designatedUnitCode">The code of the unit to "force" the value to be expressed in.</param>
        public FennoroLogValueViewWithSpecificUnit(LogValueTypeChangedKind changedKind, FennoroLog log, LogValueBase valueBase, int designatedUnitCode)
            : base(changedKind, log, valueBase)
        {
            // Stored as given; the code is not checked against the value's unit type here.
            this.DesignatedUnitCode = designatedUnitCode;
        }

        // Properties - CONST
        /// <summary>
        /// The unit to "force" the value to be expressed with.
        /// </summary>
        public int DesignatedUnitCode { get; private set; }
    }
}
