/*
 * Wraps an ISoilLayerDetector and caches the layer collection it builds for each cone object.
 * BuildLayers looks in the cache first. On a miss it asks the inner detector, stores the result
 * and subscribes to that cone's ConeAreaFactorsChanged, so a later change evicts the entry and
 * unsubscribes. Setting MinLayerThickness forwards the value, empties the whole cache, then raises
 * MinLayerThicknessChanged.
 */
using System;
using System.Collections.Generic;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public class LPGAKDOFGBEJGJJFHCPGANHEDJKFCJJABIKP : ISoilLayerBuilder
    {
        readonly ISoilLayerDetector innerProvider;
        /// <summary>
        /// Keyed by the cone object itself, so lookups use that type's Equals and GetHashCode.
        /// </summary>
        Dictionary<DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB, ISoilLayerCollection> cache;
        System.EventHandler minLayerThicknessChanged;
        public LPGAKDOFGBEJGJJFHCPGANHEDJKFCJJABIKP(ISoilLayerDetector provider)
        {
            cache = new Dictionary<DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB, ISoilLayerCollection>();
            if (provider == null) { throw new ArgumentNullException(); }
            this.innerProvider = provider;
        }
        public void Initialize(ISoilClassificationChart settings)
        {
            this.innerProvider.Initialize(settings);
        }
        public int MinLayerThickness
        {
            get { return this.innerProvider.MinLayerThickness; }
            set
            {
                this.innerProvider.MinLayerThickness = value;
                // Clearing after the inner value is set makes every later BuildLayers rebuild with
                // the new thickness, and the event runs last, so handlers see both the new value
                // and an empty cache.
                this.cache.Clear();
                this.OnMinLayerThicknessChanged();
            }
        }
        public event System.EventHandler MinLayerThicknessChanged
        {
            add
            {
                System.EventHandler expected;
                System.EventHandler current = this.minLayerThicknessChanged;
                // Compare-and-swap loop: the combined delegate is stored only if the field still
                // holds the handler read before. If another thread changed it first, the loop
                // retries from that newer value.
                do
                {
                    expected = current;
                    System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(
                 ref this.minLayerThicknessChanged, combined, expected);
                } while (current != expected);
            }
            remove
            {
                System.EventHandler expected;
                System.EventHandler current = this.minLayerThicknessChanged;
                do
                {
                    expected = current;
                    System.EventHandler remaining = (System.EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(
                 ref this.minLayerThicknessChanged, remaining, expected);
                } while (current != expected);
            }
        }
        protected virtual void OnMinLayerThicknessChanged()
        {
            if (this.minLayerThicknessChanged != null)
            {
                this.minLayerThicknessChanged(this, System.EventArgs.Empty);
            }
        }
        public ISoilLayerCollection BuildLayers(DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB cone)
        {
            if (cone == null) { throw new ArgumentNullException(); }
            ISoilLayerCollection result = null;
            // On a hit the stored collection is returned without calling the inner detector.
            if (!this.cache.TryGetValue(cone, out result))
            {
                result = this.innerProvider.BuildLayers(cone);
                this.cache.Add(cone, result);
                cone.ConeAreaFactorsChanged += OnConeAreaFactorsChanged;
            }
            return result;
        }
        private void OnConeAreaFactorsChanged(object sender, System.EventArgs e)
        {
            DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB cone =
         sender as DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB;
            // Senders of another type, or cones no longer cached, are ignored.
            if (cone == null || 
         !this.cache.ContainsKey(cone))
            {
                return;
            }
            this.cache.Remove(cone);
            // Unsubscribing means further changes to this cone are not handled until BuildLayers
            // caches it again.
            cone.ConeAreaFactorsChanged -= OnConeAreaFactorsChanged;
        }
    }
}
