/*
 * Starts a binding declaration for one owner: the From overloads turn a source (a monitor or an
 * expression) into a source-side builder, and the To overloads do the same for a target. Each
 * expression overload converts its argument and then calls the overload that takes the converted
 * object, so only the first From and the first To construct builders. The owner and context given
 * to the constructor are passed unchanged into every builder created.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class GHEHHJADKLDAMONIDOKAODLGDIFNNOHBGOHD<TOwner> : KDEINEKIPILPGKJEGFELKBFLJLBLILOGMKIA<TOwner>
    {
        private readonly TOwner _owner;
        private readonly JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO _context;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GHEHHJADKLDAMONIDOKAODLGDIFNNOHBGOHD(TOwner owner, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO context)
        {
            _owner = owner;
            _context = context;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CEFGLIFOPALFLGHBKHOJHDJEJLDNFFMIPCMN<TOwner, TSrc> From<TSrc>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TSrc> sourceMonitor)
        {

            // A new builder is returned on each call and nothing is stored, so repeated From calls
            // on one instance give independent builders.
            return new PMNIMBGKBJMPOODBOMNDPODNDBPCECEGMDEM<TOwner, TSrc>(_owner, sourceMonitor, _context);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CEFGLIFOPALFLGHBKHOJHDJEJLDNFFMIPCMN<TOwner, TSrc> From<TSrc>(Expression<Func<TSrc>> sourceExpr)
        {
            return From(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI<TSrc>(sourceExpr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CEFGLIFOPALFLGHBKHOJHDJEJLDNFFMIPCMN<TOwner, TSrc> From<TSrc>(Expression<Func<TOwner, TSrc>> sourceExpr)
        {
            // Owner-relative expressions go through the context together with _owner, unlike the
            // parameterless overload, which uses the static helper.
            return From(_context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB<TOwner, TSrc>(sourceExpr, _owner));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DPJKOBFFJOGJKFNKCNFBLCCCFNONLGHNAJAJ<TOwner, TDst> To<TDst>(KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<TDst> target)
        {

            return new GDOHIPCAOMIJDJNHCLMJBDMJNBICJCIMFNKK<TOwner, TDst>(_owner, target, _context);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DPJKOBFFJOGJKFNKCNFBLCCCFNONLGHNAJAJ<TOwner, TDst> To<TDst>(Expression<Func<TDst>> targetExpr)
        {
            return To(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.CKKAHPGHIFHJMBHMLDEPOBFHIOPAKADMPLIG<TDst>(targetExpr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DPJKOBFFJOGJKFNKCNFBLCCCFNONLGHNAJAJ<TOwner, TDst> To<TDst>(Expression<Func<TOwner, TDst>> targetExpr)
        {
            // Same routing as the owner-relative From: the context receives the expression and
            // _owner, and the result goes to the overload taking a target object.
            return To(_context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB<TOwner, TDst>(targetExpr, _owner));
        }

    }
}
