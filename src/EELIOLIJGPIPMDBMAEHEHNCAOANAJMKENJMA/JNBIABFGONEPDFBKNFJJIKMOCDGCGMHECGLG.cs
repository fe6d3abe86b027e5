using System;
using Fennoro.Log.Data.Optical;
using IXDAREN;

namespace EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA
{
    /// <summary>
    /// Texts of optical values: an enum value's description, and the lighting mode named in a
    /// log's .inf text.
    /// </summary>
    public static class JNBIABFGONEPDFBKNFJJIKMOCDGCGMHECGLG
    {
        public static string EFCECJPBGOMCMOBFMNGBGIGOHNANNJENHODB(Enum value)
        {
            return value.GetDescription();
        }

        /// <summary>The lighting mode with the given name (any case); None for an unknown name.</summary>
        public static OpticalStateSpecific CANEAMFGOBNCANNLDDLOEJEOJLLNCHBLJGNB(string name)
        {
            OpticalStateSpecific state;
            return Enum.TryParse(name, true, out state) && Enum.IsDefined(typeof(OpticalStateSpecific), state) ? state : OpticalStateSpecific.None;
        }
    }
}
