/*
 * Keeps a destination list in step with a source collection, converting each item from TSrc to
 * TDst through a CollectionSynchronizer that it creates and owns. The constructor binds the target
 * side first, then the source side. Either side may be a property wrapper, whose ValueChanged
 * event re-points the synchronizer when the property gets a new value, or a fixed collection
 * handed over directly. Observable sources are passed to the synchronizer to follow, while other
 * enumerables are copied on binding and again on each source ValueChanged. Disposing sets a flag
 * that makes every handler return without acting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class CollectionBinding<TSrc, TDst> : IDisposable
    {
        private INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON source = null;
        private INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON target = null;
        private CollectionSynchronizer<TSrc, TDst> synchronizer = null;
        /// <summary>
        /// Set by BindTarget; the initial true only matters when no target property is bound, and
        /// then GetTargetList is never reached.
        /// </summary>
        private bool targetIsGenericList = true;
        /// <summary>
        /// Checked first by each event handler, so events that still arrive after Dispose are
        /// ignored.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// True for an exact match or when type implements expected as an interface; base classes
        /// are not searched. For example, List&lt;int&gt; against IEnumerable&lt;int&gt; matches
        /// through GetInterfaces, and IList&lt;int&gt; does too because an interface type reports
        /// its inherited interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsOfType(Type type, Type expected)
        {
            if (type == expected)
            {
                return true;
            }

            return type.GetInterfaces().Contains(expected);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BindSource(INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON property)
        {
            // The mode below is chosen once, here, from the declared ValueType and not from the
            // runtime value.
            if (!IsOfType(property.ValueType, typeof(IEnumerable<TSrc>)))
            {
                throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(67618));
            }

            source = property;

            //hook up the observable events
            if (IsOfType(property.ValueType, typeof(ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc>)))
            {
                // A new collection assigned to the property raises ValueChanged, and
                // OnObservableSourceChanged hands that collection to the synchronizer.
                source.ValueChanged += new System.EventHandler(OnObservableSourceChanged);
                //initialize the listeners
                synchronizer.NINHECFAKJOAJCKGOPDDHOAAFOEHDLKIHBII((ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc>)source.Value);
            }
            else
            {
                //copy the values from the source
                synchronizer.NINHECFAKJOAJCKGOPDDHOAAFOEHDLKIHBII(null);
                // CopyItems throws while the synchronizer holds a source collection, which is why
                // null is passed just before; a null source value leaves the target as it is.
                synchronizer.CopyItems((IEnumerable<TSrc>)source.Value);
                source.ValueChanged += new System.EventHandler(OnSourceValueChanged);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BindTarget(INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON property)
        {
            //check the output type
            if (IsOfType(property.ValueType, typeof(IList<TDst>)))
            {
                // The generic test comes first, so a type that implements both IList<TDst> and
                // non-generic IList is used directly as a typed list.
                targetIsGenericList = true;
            }
            else if (IsOfType(property.ValueType, typeof(System.Collections.IList)))
            {
                // A non-generic list is wrapped by GetTargetList rather than used as it is.
                targetIsGenericList = false;
            }
            else
            {
                // Reached for types that implement neither list interface, such as a plain
                // enumerable.
                throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(67746));
            }

            target = property;

            //hook up the observable events - going back to the model
            target.ValueChanged += new System.EventHandler(OnTargetValueChanged);
            // The source is not bound yet, so this SetTarget clears the current list and leaves it
            // empty until the source side fills it.
            synchronizer.SetTarget(GetTargetList());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private CollectionBinding(Func<TSrc, TDst> converter)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Created before either binding step, because BindTarget and BindSource both call into
            // it.
            synchronizer = new CollectionSynchronizer<TSrc, TDst>(converter);
        }


        /// <summary>
        /// The target is bound first, so a source that is copied once lands in the target list.
        /// </summary>
        public CollectionBinding(CollectionBindingInfo<TSrc, TDst> info)
            : this(info.Converter)
        {
            // Without a target property TargetCollection is used, which may itself be null;
            // Refresh and CopyItems then write nothing.
            if (info.TargetProperty != null)
                BindTarget(info.TargetProperty);
            else
                synchronizer.SetTarget(info.TargetCollection);
            // Without a source property SourceCollection goes straight to the synchronizer, and no
            // source ValueChanged handler is attached.
            if (info.SourceProperty != null)
                BindSource(info.SourceProperty);
            else
                synchronizer.NINHECFAKJOAJCKGOPDDHOAAFOEHDLKIHBII(info.SourceCollection);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IList<TDst> GetTargetList()
        {
            //return a new collection if the model is not an IList<TDst>
            if (targetIsGenericList)
            {
                // A null property value passes through this cast as null.
                return (IList<TDst>)target.Value;
            }
            else if (target.Value != null)
            {
                // A new wrapper is built on each call, so each target ValueChanged gives the
                // synchronizer a fresh wrapper around the new value.
                return new ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MENHACPCPFBNNJEJJHONNNOHKNGDEIJHFAKF<TDst>((System.Collections.IList)target.Value);
            }
            else
            {
                // Null reaches SetTarget, whose refresh then returns without touching any list.
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            this.Dispose(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~CollectionBinding()
        {
            this.Dispose(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // Dispose may run more than once. Only an explicit Dispose disposes the synchronizer:
            // the finalizer leaves that managed object untouched.
            if (disposed)
            {
                return;
            }

            // The flag is set before the disposing check, so the finalizer path also stops the
            // handlers.
            disposed = true;

            if (disposing)
            {
                synchronizer.Dispose();

                // After an explicit Dispose the finalizer is cancelled, since its pass would only
                // return at the flag check.
                System.GC.SuppressFinalize(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnObservableSourceChanged(object sender, System.EventArgs e)
        {
            if (disposed)
            {
                return;
            }

            // The new value must be of the observable collection type, or this cast throws
            // InvalidCastException.
            synchronizer.NINHECFAKJOAJCKGOPDDHOAAFOEHDLKIHBII((ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc>)source.Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSourceValueChanged(object sender, System.EventArgs e)
        {
            if (disposed)
            {
                return;
            }

            // Each change copies the whole new enumerable over the old target contents; a null new
            // value leaves the previous items in place, because CopyItems returns early.
            synchronizer.CopyItems((IEnumerable<TSrc>)source.Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTargetValueChanged(object sender, System.EventArgs e)
        {
            if (disposed)
            {
                return;
            }

            // Re-reading the property gives the synchronizer the new list, which Refresh then
            // clears and refills from the current source.
            synchronizer.SetTarget(GetTargetList());
        }
    }
}
