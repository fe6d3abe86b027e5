/*
 * Holds a Unity container and an options object, rejecting nulls when constructed, and offers an
 * Initialize method that only records that it has run.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Unity;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public class ContainerModule : CBKLCBEKKOEKPHONEHAOMLFPNFMJIBMKJIHG
    {
        private readonly IUnityContainer container;
        private readonly DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE options;
        private bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContainerModule(IUnityContainer container, DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE options)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // A null in either argument throws before any field is set, so every constructed
            // instance holds both.
            if (container == null || options == null)
                throw new ArgumentNullException();
            this.container = container;
            this.options = options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            // Repeat calls return here, so the flag flips only once.
            if (initialized)
                return;
            initialized = true;
        }
    }
}
