/*
 * Offers a reset of all default graph layouts as a menu command. The settings object is fixed at
 * construction, and running the command passes the whole reset on to that object.
 */
using System;

namespace EVDENIA
{
    /// <summary>
    /// Resets every default graph layout to the factory look.
    /// </summary>
    public class ALLLGEBMFOAJEILLKIFJPDGGDICCEBPDCFEH : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private readonly Fennoro.Apps.DisplayLog.IDLAppSettings appSettings;

        public ALLLGEBMFOAJEILLKIFJPDGGDICCEBPDCFEH(Fennoro.Apps.DisplayLog.IDLAppSettings appSettings)
        {
            // A null settings object is refused here, so Execute can call through the field
            // without a check.
            if (appSettings == null)
            {
                throw new ArgumentNullException();
            }
            this.appSettings = appSettings;
        }

        public override string Caption
        {
            get { return "Reset all graphs to a default look"; }
        }

        public override void Execute()
        {
            appSettings.ResetDefaultGraphs();
        }
    }
}
