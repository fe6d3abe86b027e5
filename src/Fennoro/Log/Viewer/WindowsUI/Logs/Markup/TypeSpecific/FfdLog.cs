/*
 * Defines the log class for the FFD and FFDHpt log types. It passes the data-table factory and the
 * graph factory unchanged to its base. Its static constructor fills a read-only list with these
 * two log types.
 */
#pragma warning disable 1591

namespace Fennoro.Log.Viewer.WindowsUI.Logs.Markup.TypeSpecific
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Fennoro.Log.Data;
    using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

    internal class FfdLog :
        LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF,
        EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN,
        ELOJOEFAJDMOFLFDJMHOEBOILPPBEEBAGKCP,
        DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,
        DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG
    {
        /// <summary>
        /// Filled once by the static constructor before first use of the class, and shared by every
        /// instance.
        /// </summary>
        private static IList<LogType> SupportedLogTypes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FfdLog(
            Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, DRARENEX.PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH>
                dataTableFactory,
            NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN graphFactory)
            : base(dataTableFactory, graphFactory)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FfdLog()
        {
            // AsReadOnly wraps the list, so callers get an exception if they try to add or remove
            // entries through this reference.
            SupportedLogTypes =
                new List<LogType>
                {
                    LogType.FFD,
                    LogType.FFDHpt
                }.AsReadOnly();
        }
    }
}

#pragma warning restore 1591
