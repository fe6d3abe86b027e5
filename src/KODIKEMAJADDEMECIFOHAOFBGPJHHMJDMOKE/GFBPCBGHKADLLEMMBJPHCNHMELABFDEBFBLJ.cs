/*
 * Specializes the general binding builder for a source and target of the same type. It starts with
 * no converter, so values pass through unchanged. A conversion must be set before the observer is
 * built.
 */
using Fennoro.DataBinder;
using System;
using System.Linq.Expressions;
using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Controls;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class GFBPCBGHKADLLEMMBJPHCNHMELABFDEBFBLJ<TOwner, TProp> :
        MLEMKNHANBNKFBPGIAOHHHLKDLIJOLOEPEMO<TOwner, TProp, TProp>,
        IConvertiblePropertyBinding<TOwner, TProp, TProp>,
        IPropertyBinding<TOwner, TProp, TProp>
    {
        public GFBPCBGHKADLLEMMBJPHCNHMELABFDEBFBLJ(TOwner owner, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TProp> source, Action<TProp> targetSetter, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO factory)
            : base(owner, source, targetSetter, null, factory)
        {
        }
        /// <summary>
        /// Throws InvalidOperationException once the base has built its observer; otherwise it
        /// replaces any earlier converter.
        /// </summary>
        public IPropertyBinding<TOwner, TProp, TProp> WithConversion(Func<TProp, TProp> converter)
        {
            if (BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL() != null)
            {
                throw new InvalidOperationException();
            }
            LDDELACOILAFDDDLNJGNLAHLLBGHMKGBMOKK = converter;
            return this;
        }

        public IPropertyBinding<TOwner, TProp, TProp> WithConversion(Func<TOwner, TProp, TProp> converter)
        {
            // Captures the stored owner so that each conversion receives it alongside the source
            // value.
            return WithConversion(srcVal => converter(MEIGDFKNNGLFDOOEKKKCFEANFKBHDGFIJBOG, srcVal));
        }
    }
}
