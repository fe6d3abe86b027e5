/*
 * Draws a graph together with a set of items and their matching styles into a given rectangle on a
 * Graphics surface. The graph, items and styles are set first through the property and the paired
 * getter and setter methods, and all three must be in place before drawing. DrawGraph first places
 * the items at the bottom-right corner, then gives the graph whatever height remains above them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

namespace GARRARIX {
    public class IMHONNGPCHBNHOBOJPKHCDLOEJEJJPLAFMAC : IMultiLogPrintView, OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.KJFEMDHOLEKMCMKLDHGMPNJKABGEPFEMFGME {
        private MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph;
        /// <summary>
        /// Items and itemStyles are paired by position, so DrawGraph needs both lists to hold the
        /// same number of entries.
        /// </summary>
        private IList<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> items;
        private MELTALIO.GHCAHCMOIHFMNMAAMAMPPFAHGCHKEJLHFKFH itemStyles;

        public MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.graph;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.graph = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public IList<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> HGNIAMLEPHGLJJBKKKCACIFINFKNDPLIACEG()
        {
            return items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void MJGOLNONCGIKJEGMGMDJFDNGJIAAADLOFALN(IList<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> value)
        {
            this.items = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public MELTALIO.GHCAHCMOIHFMNMAAMAMPPFAHGCHKEJLHFKFH PJPEPDNCBOHCOMFKCAJNICBGINDHDKBJAEFF()
        {
            return itemStyles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void KGMFPJDNNAHJKIKMDOPLAOHENEKNGENFHJNE(MELTALIO.GHCAHCMOIHFMNMAAMAMPPFAHGCHKEJLHFKFH value)
        {
            this.itemStyles = value;
        }

        /// <summary>
        /// The fontSize argument is ignored, so this overload draws exactly like the three-argument
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph(Graphics graphics, RectangleF bounds, KBJAAANMPIPOAOPAMDEEGDJOFDFMMHMHHPEB context, float? fontSize)
        {
            DrawGraph(graphics, bounds, context);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph(Graphics graphics, RectangleF bounds, KBJAAANMPIPOAOPAMDEEGDJOFDFMMHMHHPEB context)
        {
            // Drawing throws InvalidOperationException if the graph, items or styles is null, or
            // if the items and styles differ in count.
            bool flag = Graph == null || HGNIAMLEPHGLJJBKKKCACIFINFKNDPLIACEG() == null || PJPEPDNCBOHCOMFKCAJNICBGINDHDKBJAEFF() == null || HGNIAMLEPHGLJJBKKKCACIFINFKNDPLIACEG().Count != PJPEPDNCBOHCOMFKCAJNICBGINDHDKBJAEFF().Count;
            if (flag)
            {
                throw new InvalidOperationException();
            }
            float margin = Graph.GetMarginPU(graphics);
            // The anchor point is the bottom-right corner, inset by the graph's margin. For
            // example, bounds (0,0,400,300) with a margin of 10 give the point (390,290).
            RectangleF itemBounds = GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH.AHNFHOKMJLKDNIMNCODJEMCIGMKNKEGLNMHA(graphics, HGNIAMLEPHGLJJBKKKCACIFINFKNDPLIACEG(), PJPEPDNCBOHCOMFKCAJNICBGINDHDKBJAEFF(), new PointF(bounds.Right - margin, bounds.Bottom - margin), Graph.Font);
            // The graph gets the full width but stops at the top of the item area. If
            // itemBounds.Top is 250, the graph is drawn in (0,0,400,250).
            Graph.Draw(graphics, new RectangleF(bounds.Left, bounds.Top, bounds.Width, itemBounds.Top - bounds.Top));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IMHONNGPCHBNHOBOJPKHCDLOEJEJJPLAFMAC()
        {
            // Each new instance first makes this parameterless static call.
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
