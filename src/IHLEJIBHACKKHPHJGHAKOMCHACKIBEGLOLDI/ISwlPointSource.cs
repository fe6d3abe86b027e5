/*
 * Declares a source of one SWL point: a settable index and float value, events raised when the
 * point is set, changed or cleared, and four further methods that take or return a float or a
 * Point.
 */
using DRARENEX;
using System;
using System.Drawing;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI :
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
    {
        /// <summary>
        /// Depth has no setter, unlike SwlPointIndex and Value.
        /// </summary>
        float Depth
        {
            get;
        }
        int SwlPointIndex
        {
            get;
            set;
        }
        event EventHandler SwlPointCleared;
        event EventHandler SwlPointSet;
        event EventHandler SwlPointChanged;
        void KFAIKNHEMGICCGPFNJIHDLJLCAIHPHPFAHLN(float p0);
        void JMFOCOBGLGHMCKHLLEDBMEEHFIGKNAOKPKOD();
        Point CIAFFBBNBCMAHIBIFAAJEPNENMCFGCFFFOCC();
        void IGDOABHFCACCJODMJJOKMFELPLLEMIDGKCJD(Point p0);
        float Value
        {
            get;
            set;
        }

    }
}
