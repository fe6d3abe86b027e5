/*
 * Wraps an updater object that does the real work of filling a graph line. The populate methods
 * first clear the line and then call the updater. The update overloads call the updater directly.
 * Any pen width or point the caller leaves out is passed on as NaN.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using MELTALIO;
using DRARENEX;

namespace CALLETO
{
    public sealed class NJPBILGIMKFPGDDMBMIHNPHADODKLLNALCBJ : HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG
    {
        /// <summary>
        /// Set only in the constructor and never null afterwards; every public method forwards to
        /// it.
        /// </summary>
        private readonly DOOKMOBBAPBOKPNFJDCEIKFGMMOIBLNDOJKJ graphLineUpdater;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NJPBILGIMKFPGDDMBMIHNPHADODKLLNALCBJ(DOOKMOBBAPBOKPNFJDCEIKFGMMOIBLNDOJKJ updater)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Rejecting null here lets the methods below call the updater without checking it.
            if (updater == null)
                throw new ArgumentNullException();
            this.graphLineUpdater = updater;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PopulateGraphLine(IGraphLine gp, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG ll, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD llX)
        {
            // A point of (NaN, NaN) is the value used when the caller gives no point, here and in
            // the update overloads.
            PopulateGraphLine(gp, ll, llX, new PointF(float.NaN, float.NaN));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]        
        public void PopulateGraphLine(IGraphLine gp, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG ll, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD llX, PointF pt)
        {
            // A null line is silently ignored here, while the update overloads pass gp on
            // unchecked.
            if (gp == null)
                return;
            // The update overloads skip this clear.
            gp.Clear();
            graphLineUpdater.UpdateGraphLine(gp, ll, llX, float.NaN, pt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateGraphLine(IGraphLine gp, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG ll, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD llX)
        {
            // Pen width and point are not given here, so both are sent as NaN.
            graphLineUpdater.UpdateGraphLine(gp, ll, llX, float.NaN, new PointF(float.NaN, float.NaN));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateGraphLine(IGraphLine gp, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG ll, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD llX, float penWidth)
        {
            graphLineUpdater.UpdateGraphLine(gp, ll, llX, penWidth, new PointF(float.NaN, float.NaN));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateGraphLine(IGraphLine gp, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG ll, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD llX, PointF pt)
        {
            graphLineUpdater.UpdateGraphLine(gp, ll, llX, float.NaN, pt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateGraphLine(IGraphLine gp, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG ll, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD llX, float penWidth, PointF pt)
        {
            // Takes both values from the caller and forwards them without any change.
            graphLineUpdater.UpdateGraphLine(gp, ll, llX, penWidth, pt);
        }

    }
}
