/*
 * Menu action that asks the injected application settings to restore the default graphs when
 * executed.
 */
using System;
using System.Windows.Controls;

namespace Fennoro.Apps.DisplayLog.Menu
{
    public class ResetSLGraphs : MenuAction
    {
        readonly IDLAppSettings appSettings;


        public ResetSLGraphs(IDLAppSettings appSettings)
        {
            // A null settings object is rejected at construction, so Execute can call it without a
            // check.
            if (appSettings == null)
                throw new ArgumentNullException();

            this.appSettings = appSettings;
        }


        public override string Caption
        { get { return l("Reset all graphs to a default look"); } }

        
        public override void Execute()
        {
            appSettings.ResetDefaultGraphs();
        }
    }
}
