/*
 * Saves the graph settings of the log shown by a single-log presenter as defaults. Like
 * JEJKMNNFIDNAMCNIIOPMKCBNOJINJBEKJPEN, it serves only presenters that have a log graph, and the
 * base class decides when it is enabled.
 */
using System;

namespace EVDENIA
{
    /// <summary>
    /// Saves the shown log's graph settings as its type's default (single-log view only).
    /// </summary>
    public class LDOLLEFGOAJKFOPMLKIPHEADBMJINDJDLIID : PresenterLayoutCommand
    {
        public LDOLLEFGOAJKFOPMLKIPHEADBMJINDJDLIID HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(presenter);
            return this;
        }

        public override string Caption
        {
            get { return "Export Graph Export Settings..."; }
        }

        protected override bool Serves(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            return LogGraphOf(presenter) != null;
        }

        protected override void Run(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            // The base calls Run only after CanExecute has passed, so LogGraphOf returns non-null
            // here.
            LogGraphOf(presenter).ExportDefaultGraphSettings();
        }
    }
}
