/*
 * Builds bindings that combine two or three sources through a caller-supplied function and write
 * the result into a target. An abstract base holds the owner, target and factory, and turns any
 * computed source into a property binding whose setter passes each value unchanged to SetValue on
 * the target. The two-input builder can take an update condition first; WithFunc then packs the
 * function, that condition and the sources into a computed source and hands it to the base.
 */
using Fennoro.DataBinder;
using System;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public abstract class JLJKKJEMINEDCHHAPEFBIBKBCAFNPKEOAJIE<TOwner, TDst>
    {

        private readonly TOwner _owner;
        private readonly KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<TDst> _target;
        private readonly JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO _factory;

        protected JLJKKJEMINEDCHHAPEFBIBKBCAFNPKEOAJIE(TOwner owner, KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<TDst> target, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO factory)
        {
            _owner = owner;
            _target = target;
            _factory = factory;
        }

        /// <summary>
        /// Every function builder ends here. The computed source becomes the binding's source, the
        /// setter writes each value through SetValue, and the identity converter v =&gt; v works
        /// because source and destination are both TDst.
        /// </summary>
        protected IPropertyBinding<TOwner, TDst, TDst> CDLBPCCOPKJHFCGMIMDIABNGNKMJPAKDJMDF(
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TDst> funcResult)
        {
            return new MLEMKNHANBNKFBPGIAOHHHLKDLIJOLOEPEMO<TOwner, TDst, TDst>(_owner, funcResult, v =>
                _target.SetValue(v), v => v, _factory);
        }

    }


    public class KPFKFBGAPPCLBFKBOFDHCCGFEEMELAICLMNA<TOwner, TIn1, TIn2, TDst> : JLJKKJEMINEDCHHAPEFBIBKBCAFNPKEOAJIE<TOwner, TDst>,
        IFuncBinding2<TOwner, TIn1, TIn2, TDst>
    {
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> _param1;
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> _param2;

        /// <summary>
        /// Null until WithUpdateCondition is called. WithFunc reads the field when it runs, so a
        /// condition set afterwards does not reach a binding that was already built.
        /// </summary>
        private Func<TIn1, TIn2, bool> _updateCondition;

        public KPFKFBGAPPCLBFKBOFDHCCGFEEMELAICLMNA(TOwner owner, KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<TDst> target, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO factory,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2) : base(owner, target, factory)
        {
            // Both sources are required, and the exception carries no parameter name. Owner,
            // target and factory are not checked here or in the base.
            if (param1 == null || param2 == null) throw new ArgumentNullException();

            _param1 = param1;
            _param2 = param2;
        }


        public IFuncBinding2<TOwner, TIn1, TIn2, TDst> WithUpdateCondition(
            Func<TIn1, TIn2, bool> predicate)
        {
            _updateCondition = predicate;
            return this;
        }

        public IPropertyBinding<TOwner, TDst, TDst>
            WithFunc(Func<TIn1, TIn2, TDst> func)
        {
            // Each call builds a new computed source and a new binding, so calling WithFunc twice
            // gives two separate bindings on the same target.
            return CDLBPCCOPKJHFCGMIMDIABNGNKMJPAKDJMDF(new DMPKCJJLILJALDCAOPCKFAJHPOCCLHCDEKGG<TIn1, TIn2, TDst>(func, _updateCondition, _param1, _param2));
        }

    }

    public class BGFKCFLEJAJMLOFNMCLIPJJGDBEEKELAINOD<TOwner, TIn1, TIn2, TIn3, TDst> : JLJKKJEMINEDCHHAPEFBIBKBCAFNPKEOAJIE<TOwner, TDst>,
        IFuncBinding3<TOwner, TIn1, TIn2, TIn3, TDst>
    {

        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> _param1;
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> _param2;
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> _param3;

        public BGFKCFLEJAJMLOFNMCLIPJJGDBEEKELAINOD(TOwner owner, KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<TDst> target, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO factory,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> param3) : base(owner, target, factory)
        {
            if (param1 == null || param2 == null || param3 == null) throw new ArgumentNullException();

            _param1 = param1;
            _param2 = param2;
            _param3 = param3;
        }


        public IPropertyBinding<TOwner, TDst, TDst>
            WithFunc(Func<TIn1, TIn2, TIn3, TDst> func)
        {
            // No update condition exists here, so this computed source gets only the function and
            // the three sources.
            return CDLBPCCOPKJHFCGMIMDIABNGNKMJPAKDJMDF(new POJMBHDOFHOEGEKIFCGKICNMKGLFCAHINNPP<TIn1, TIn2, TIn3, TDst>(func, _param1, _param2, _param3));
        }
    }

}
