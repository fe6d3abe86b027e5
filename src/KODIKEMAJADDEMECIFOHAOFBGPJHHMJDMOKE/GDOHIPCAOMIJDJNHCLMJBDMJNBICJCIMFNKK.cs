/*
 * Starts a binding into one target for a stored owner, with From overloads that pick the binding
 * shape by how many sources are given and their types. One source of type TDst gets a plain
 * binding, and one source of type TSrc gets a binding that keeps the source type separate. Two to
 * four sources return builders made from the stored owner, target and factory, which wait for a
 * combining function. Expression overloads first turn each lambda into a source element and then
 * call the element overloads. Parameterless lambdas go through a static helper, and lambdas taking
 * the owner go through the factory together with the stored owner.
 */
using Fennoro.DataBinder;
using System;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class GDOHIPCAOMIJDJNHCLMJBDMJNBICJCIMFNKK<TOwner, TDst> : DPJKOBFFJOGJKFNKCNFBLCCCFNONLGHNAJAJ<TOwner, TDst>
    {

        /// <summary>
        /// Shared by every object From creates. The target is either captured in a setter lambda
        /// that calls SetValue or handed on to a multi-source builder.
        /// </summary>
        private readonly TOwner _owner;
        private readonly KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<TDst> _target;
        private readonly JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO _factory;

        public GDOHIPCAOMIJDJNHCLMJBDMJNBICJCIMFNKK(TOwner owner, KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<TDst> target, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO factory)
        {

            _owner = owner;
            _target = target;
            _factory = factory;
        }

        /// <summary>
        /// The types match, so no conversion is needed. The lambda captures this instance's target,
        /// and sourceElement is not null-checked here.
        /// </summary>
        public IConvertiblePropertyBinding<TOwner, TDst, TDst> From(
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TDst> sourceElement)
        {
            return new GFBPCBGHKADLLEMMBJPHCNHMELABFDEBFBLJ<TOwner, TDst>(_owner, sourceElement, v => _target.SetValue(v), _factory);
        }

        public IConvertiblePropertyBinding<TOwner, TDst, TDst> From(System.Linq.Expressions.Expression<Func<TDst>> sourceExpr)
        {
            // A parameterless lambda such as () => model.Name becomes a source element through the
            // static helper and is then bound by the overload above.
            return From(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(sourceExpr));
        }

        public IConvertiblePropertyBinding<TOwner, TDst, TDst> From(System.Linq.Expressions.Expression<Func<TOwner, TDst>> sourceExpr)
        {
            // For a lambda on the owner, such as o => o.Count, the factory builds the source
            // element from the lambda and the stored owner.
            return From(_factory.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(sourceExpr, _owner));
        }

        public IConvertiblePropertyBinding<TOwner, TSrc, TDst> From<TSrc>(
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TSrc> source)
        {
            // TSrc is a separate type argument here, so a different binding type is used. The
            // setter still only accepts a TDst.
            return new JAMDPNLLCFJAEGMLJGBEKHJCDOJPLGKBGAIK<TOwner, TSrc, TDst>(_owner, source, v => _target.SetValue(v), _factory);
        }

        public IConvertiblePropertyBinding<TOwner, TSrc, TDst> From<TSrc>(System.Linq.Expressions.Expression<Func<TSrc>> sourceExpr)
        {
            return From<TSrc>(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(sourceExpr));
        }

        public IConvertiblePropertyBinding<TOwner, TSrc, TDst> From<TSrc>(System.Linq.Expressions.Expression<Func<TOwner, TSrc>> sourceExpr)
        {
            return From<TSrc>(_factory.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(sourceExpr, _owner));
        }

        public IFuncBinding2<TOwner, TIn1, TIn2, TDst> From<TIn1, TIn2>(
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2)
        {
            // Returns a builder rather than a binding: nothing is bound until WithFunc is called.
            // The builder throws ArgumentNullException if either source is null.
            return new KPFKFBGAPPCLBFKBOFDHCCGFEEMELAICLMNA<TOwner, TIn1, TIn2, TDst>(_owner, _target, _factory, param1, param2);
        }

        public IFuncBinding3<TOwner, TIn1, TIn2, TIn3, TDst> From<TIn1, TIn2, TIn3>(
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> param3)
        {
            return new BGFKCFLEJAJMLOFNMCLIPJJGDBEEKELAINOD<TOwner, TIn1, TIn2, TIn3, TDst>(_owner, _target, _factory, param1, param2, param3);
        }

        public IFuncBinding3<TOwner, TIn1, TIn2, TIn3, TDst> From<TIn1, TIn2, TIn3>(
            System.Linq.Expressions.Expression<Func<TOwner, TIn1>> param1Expr,
            System.Linq.Expressions.Expression<Func<TIn2>> param2Expr,
            System.Linq.Expressions.Expression<Func<TIn3>> param3Expr)
        {
            // Only the first lambda takes the owner. It is converted through the factory, and the
            // other two lambdas are passed on unchanged to another From overload.
            return From<TIn1, TIn2, TIn3>(_factory.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(param1Expr, _owner),
                        param2Expr, param3Expr);
        }


        public BKJGENCNMCNGBEAAMEBJLPELODAKCBLFHKEF<TOwner, TIn1, TIn2, TIn3, TIn4, TDst> From<TIn1, TIn2, TIn3, TIn4>(
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> param3, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn4> param4)
        {
            // Four sources use their own builder, returned as the concrete class rather than an
            // interface.
            return new LEBOBAEDONEBDJIHPMMDOPIOBEOFPCFDNOLG<TOwner, TIn1, TIn2, TIn3, TIn4, TDst>(_owner, _target, _factory, param1, param2, param3, param4);
        }

        public IFuncBinding2<TOwner, TIn1, TIn2, TDst> From<TIn1, TIn2>(
            System.Linq.Expressions.Expression<Func<TIn1>> param1Expr,
            System.Linq.Expressions.Expression<Func<TIn2>> param2Expr)
        {
            // The type arguments are inferred from the converted elements, so this call reaches
            // the two-element overload.
            return From(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(param1Expr),
                        OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(param2Expr));

        }

        public IFuncBinding2<TOwner, TIn1, TIn2, TDst> From<TIn1, TIn2>(
            System.Linq.Expressions.Expression<Func<TIn1>> param1Expr,
            System.Linq.Expressions.Expression<Func<TOwner, TIn2>> param2Expr)
        {
            // The owner lambda is converted at this step and the parameterless one is passed on.
            // The mixed overloads below split the work the same way.
            return From<TIn1, TIn2>(param1Expr, _factory.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(param2Expr, _owner));

        }

        public IFuncBinding2<TOwner, TIn1, TIn2, TDst> From<TIn1, TIn2>(
            System.Linq.Expressions.Expression<Func<TOwner, TIn1>> param1Expr,
            System.Linq.Expressions.Expression<Func<TIn2>> param2Expr)
        {
            return From<TIn1, TIn2>(_factory.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(param1Expr, _owner), param2Expr);
        }

        public IFuncBinding2<TOwner, TIn1, TIn2, TDst> From<TIn1, TIn2>(
            System.Linq.Expressions.Expression<Func<TOwner, TIn1>> param1Expr,
            System.Linq.Expressions.Expression<Func<TOwner, TIn2>> param2Expr)
        {
            // With both lambdas on the owner, only the second is converted at this step. The first
            // is left to the overload this calls.
            return From<TIn1, TIn2>(param1Expr, _factory.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(param2Expr, _owner));
        }


        public IFuncBinding3<TOwner, TIn1, TIn2, TIn3, TDst> From<TIn1, TIn2, TIn3>(
            System.Linq.Expressions.Expression<Func<TIn1>> param1Expr,
            System.Linq.Expressions.Expression<Func<TIn2>> param2Expr,
            System.Linq.Expressions.Expression<Func<TIn3>> param3Expr)
        {
            // Each parameterless lambda goes through the static helper, and the three-element
            // overload then creates the builder.
            return From(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(param1Expr),
                        OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(param2Expr),
                        OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(param3Expr));
        }

        public BKJGENCNMCNGBEAAMEBJLPELODAKCBLFHKEF<TOwner, TIn1, TIn2, TIn3, TIn4, TDst> From<TIn1, TIn2, TIn3, TIn4>(
            System.Linq.Expressions.Expression<Func<TIn1>> param1Expr,
            System.Linq.Expressions.Expression<Func<TIn2>> param2Expr,
            System.Linq.Expressions.Expression<Func<TIn3>> param3Expr,
            System.Linq.Expressions.Expression<Func<TIn4>> param4Expr)
        {
            // The same conversion is applied to four lambdas, ending in the four-element overload.
            return From(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(param1Expr),
                        OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(param2Expr),
                        OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(param3Expr),
                        OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(param4Expr));
        }

    }
}
