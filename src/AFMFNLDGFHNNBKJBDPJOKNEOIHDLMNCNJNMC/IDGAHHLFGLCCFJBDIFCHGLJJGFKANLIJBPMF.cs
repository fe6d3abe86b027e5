/*
 * Reports value changes for MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB items whenever the bound
 * ISoilLayerBuilder's minimum layer thickness changes or one item's cone area factors change.
 * HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI binds the builder once. The two overrides attach and detach
 * the per-item handler. Both event paths end in JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML with the
 * Values kind.
 */
namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    using DRARENEX;
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class IDGAHHLFGLCCFJBDIFCHGLJJGFKANLIJBPMF : LLBEMEOJKFIGCNFHJFBIIFLMCIPNHPNEEKLE
    {
        /// <summary>
        /// Set on the first bind and never cleared in this class, so only one builder can ever be
        /// bound.
        /// </summary>
        private bool isInitialized;
        private ISoilLayerBuilder settings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDGAHHLFGLCCFJBDIFCHGLJJGFKANLIJBPMF HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(ISoilLayerBuilder source)
        {
            // A second call throws rather than rebinding, so no second builder handler is
            // attached.
            if (this.isInitialized)
            {
                throw new InvalidOperationException();
            }
            if (source == null)
            {
                throw new ArgumentNullException();
            }
            this.isInitialized = true;
            this.settings = source;
            this.settings.MinLayerThicknessChanged += new EventHandler(this.OnMinLayerThicknessChanged);
            // Returns this so the bind can be chained after construction.
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMinLayerThicknessChanged(object sender, EventArgs e)
        {
            // Every matching item is reported on a builder change, because the thickness change is
            // not tied to one item; items of other types are skipped.
            foreach (KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG item in Enumerable.Where<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG>(this.INAJEJKNKHBJFGIGFPANKMODADOMAMMPCJLA(), candidate => candidate is MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB))
            {
                this.JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML(Fennoro.Log.Data.LogValueTypeChangedKind.Values, item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void NJMJJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG item)
        {
            MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB coneItem = item as MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB;
            // Items of other types get no handler and so never report cone changes.
            if (coneItem == null)
            {
                return;
            }
            coneItem.ConeAreaFactorsChanged += new EventHandler(this.OnConeAreaFactorsChanged);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnConeAreaFactorsChanged(object sender, EventArgs e)
        {
            MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB coneItem = sender as MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB;
            if (coneItem == null)
            {
                return;
            }
            this.JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML(Fennoro.Log.Data.LogValueTypeChangedKind.Values, coneItem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG item)
        {
            MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB coneItem = item as MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB;
            if (coneItem == null)
            {
                return;
            }
            // A new delegate over the same method and target compares equal, so this detaches the
            // handler added in NJMJJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK.
            coneItem.ConeAreaFactorsChanged -= new EventHandler(this.OnConeAreaFactorsChanged);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDGAHHLFGLCCFJBDIFCHGLJJGFKANLIJBPMF()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
