/*
 * Adds an extension method that wraps an AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA dictionary in a new
 * ObservableDictionary, returned as an MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP of key/value pairs.
 */
using System.Runtime.CompilerServices;
using Fennoro.Collection;

namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM {
    public static class ODOILFLEDNPMNFBLIDMAGFJGNBIINDLAAHFG {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<System.Collections.Generic.KeyValuePair<TKey, TValue>> GNKODNEHGHANALAONECEIPJDGLGBCINHBLKI<TKey, TValue>(this AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> dict) {
            return new ObservableDictionary<TKey, TValue>(dict);
        }
    }
}
