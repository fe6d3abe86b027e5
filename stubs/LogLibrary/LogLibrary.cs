// Stand-in for the outside reader of ".slog" shear-wave log files that CommandMenus'
// debug-only "merge log files" entry calls (LogLibrary.ReadFromFile(file).ExportToGeoFileFormat).
// That file format is not available here, so every file is reported as unreadable; the caller
// then shows its "not a valid log" message for the file and goes on with the next one.
using System.IO;

namespace CommandMenus
{
    public static class LogLibrary
    {
        public static EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.ECHJDLHJMEKPEKIELJCKFNNHDECGIPDFKPCO ReadFromFile(string fileName)
        {
            throw new InvalidDataException(fileName);
        }
    }
}
