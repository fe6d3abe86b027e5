using System;

namespace IXDAREN
{
    /// <summary>
    /// A presenter: its view, its name, and whether it currently has content to show.
    /// </summary>
    public interface PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM
    {
        AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD View { get; }

        string Name { get; }

        bool ContentVisible { get; }

        event EventHandler ContentVisibleChanged;
    }
}
