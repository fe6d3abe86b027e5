/*
 * Declares an SWL log that owns a single-case graph and a multi-case graph, refers to its parent
 * log graph, and keeps its print settings and the form's size, location and window state. ShowForm
 * takes an IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN and returns a
 * HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF. SaveSwlData and LoadSwlData handle the SWL data under
 * boolean options, and SwlPointsDirty reports whether the points are dirty.
 */
using Fennoro.Apps.DisplayLog;
using GARRARIX;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC :
        NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK,
        IDisposable
    {
        IGKOLJBDCJAEKIJOOPEJMPHBEJKJACCDGOEA SingleCaseGraph
        {
            get;
        }
        JOCGJBNBIBOEINFHDCNIJLOPPNJPOLINEIOM MultiCaseGraph
        {
            get;
        }
        bool PrintAllCases
        {
            get;
            set;
        }
        ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC ParentLogGraph
        {
            get;
        }
        PrintType PrintType
        {
            get;
            set;
        }
        Size FormSize
        {
            get;
            set;
        }
        Point FormLocation
        {
            get;
            set;
        }
        FormWindowState FormWindowState
        {
            get;
            set;
        }
        HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF ShowForm(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN p0);
        void SaveSwlData(bool p0);
        void LoadSwlData(bool p0, bool p1);
        bool SwlPointsDirty
        {
            get;
        }
    }
}
