using System.Collections.Generic;

namespace IXDAREN
{
    /// <summary>
    /// A presenter that shows several graph bands; the graph-properties commands list them.
    /// </summary>
    public interface COCPLDGNPFKGPHIDAMHCCCKPHKLJIGJGLDGA
    {
        IEnumerable<MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA> Graphs { get; }
    }
}
