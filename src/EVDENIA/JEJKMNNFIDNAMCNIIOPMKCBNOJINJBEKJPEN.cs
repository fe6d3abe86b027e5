/*
 * Loads saved default graph settings into the log shown by a single-log presenter. It is enabled
 * only while the bound presenter has visible content and a log graph. The base class handles
 * binding, visibility tracking and the guard before Run.
 */
using System;

namespace EVDENIA
{
    /// <summary>
    /// Loads saved default graph settings into the shown log (single-log view only).
    /// </summary>
    public class JEJKMNNFIDNAMCNIIOPMKCBNOJINJBEKJPEN : PresenterLayoutCommand
    {
        public JEJKMNNFIDNAMCNIIOPMKCBNOJINJBEKJPEN HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(presenter);
            return this;
        }

        public override string Caption
        {
            get { return "Import Graph Export Settings..."; }
        }

        protected override bool Serves(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            return LogGraphOf(presenter) != null;
        }

        protected override void Run(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            // Run is called only after CanExecute has passed, so LogGraphOf returns non-null here.
            LogGraphOf(presenter).ImportDefaultGraphSettings();
        }
    }
}
