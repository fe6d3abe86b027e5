/*
 * A source-side builder that holds an owner, a source monitor and a context. Its ToSetter
 * overloads finish the source side by creating a property binding whose target is a setter
 * delegate.
 */
using Fennoro.DataBinder;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class PMNIMBGKBJMPOODBOMNDPODNDBPCECEGMDEM<TOwner, TSrc> : CEFGLIFOPALFLGHBKHOJHDJEJLDNFFMIPCMN<TOwner, TSrc>
    {
        private readonly TOwner _owner;
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TSrc> _sourceMonitor;
        private readonly JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO _context;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PMNIMBGKBJMPOODBOMNDPODNDBPCECEGMDEM(TOwner owner, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TSrc> sourceMonitor, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO context)
        {
            _owner = owner;
            _sourceMonitor = sourceMonitor;
            _context = context;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IPropertyBinding<TOwner, TSrc, TSrc> ToSetter(Action<TSrc> setter)
        {


            // Source and destination are both TSrc, so v => v is the conversion, and each value
            // reaches the setter unchanged.
            return new MLEMKNHANBNKFBPGIAOHHHLKDLIJOLOEPEMO<TOwner, TSrc, TSrc>(_owner,
                _sourceMonitor,
                                      setter,
                                      v => v,
                                      _context);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IPropertyBinding<TOwner, TSrc, TSrc> ToSetter(Action<TOwner, TSrc> setter)
        {
            // Wraps the two-argument setter in a closure over _owner and reuses the one-argument
            // overload, so every call of the setter also receives this builder's owner.
            return ToSetter(v => setter(_owner, v));
        }
    }
}
