/*
 * Lazily creates a collection binding from a builder's expression info and registers it with that
 * builder for disposal. Add and GetBinding both create the binding on first use, so whichever is
 * called first builds it, and later calls reuse the same instance.
 */
using Fennoro.DataBinder;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class OLMCMOJEAHGMPJFMNCKBINMAINLCNALODJHB<TOwner, TSrc, TDst> : IListBindingEnd<TOwner, TSrc, TDst>
    {
        private readonly ExpressionBindingBuilder<TOwner, CollectionBindingInfo<TSrc, TDst>> _bindingParams;
        /// <summary>
        /// Null until the first Add or GetBinding call, and set only by CreateBinding.
        /// </summary>
        private CollectionBinding<TSrc, TDst> _binding;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OLMCMOJEAHGMPJFMNCKBINMAINLCNALODJHB(ExpressionBindingBuilder<TOwner, CollectionBindingInfo<TSrc, TDst>> bindingParams)
        {

            _bindingParams = bindingParams;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TOwner Add()
        {
            if (_binding == null)
                CreateBinding();
            return _bindingParams.Owner;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDisposable GetBinding()
        {
            if (_binding == null)
                CreateBinding();
            return _binding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateBinding()
        {
            _binding = new CollectionBinding<TSrc, TDst>(_bindingParams.ExpressionInfo);
            // The builder takes over disposal. Because creation sits behind the null checks, each
            // instance registers its binding only once.
            _bindingParams.RegisterDisposable((IDisposable)_binding);
        }
    }
}
