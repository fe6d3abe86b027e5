/*
 * Hands out binding expression builders that all share one expression context. Only the list path
 * ties what it builds to this object: its BindingBuilder gets AddBinding as RegisterDisposable,
 * which stores bindings in _bindings so that Dispose releases them. The two-way path sets no
 * RegisterDisposable, so its bindings reach callers only through the Add handler.
 * CreateSimpleListBinding returns its CollectionBinding straight to the caller.
 */
using Fennoro.DataBinder;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	public class MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC : KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC, System.IDisposable
	{
		private readonly JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO _expressionContext;
		private readonly List<IDisposable> _bindings;
		private bool _disposed;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC(JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO expressionContext)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			_bindings = new List<IDisposable>();
			// A null context is refused because every builder and expression object below receives
			// it.
			if (expressionContext == null)
			{
				throw new ArgumentNullException();
			}
			_expressionContext = expressionContext;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IListBindingSource<TOwner> GetListBindingExpression<TOwner>(TOwner owner)
		{
			// Setting RegisterDisposable to AddBinding lets whatever this builder registers be
			// kept in _bindings and disposed together with this object.
			return new LORNEVO.BindingDesigner.Binding_From<TOwner>(new BindingBuilder<TOwner>
			{
				RegisterDisposable = AddBinding<TOwner>,
				Owner = owner, Context = _expressionContext
			});
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IDisposable CreateSimpleListBinding<TSrc, TDst>(ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> sourceList, IList<TDst> targetList, Func<TSrc, TDst> converter)
		{
			// The returned binding is not added to _bindings, and disposing this object leaves it
			// alone, so the caller has to dispose it.
			return new CollectionBinding<TSrc, TDst>(new CollectionBindingInfo<TSrc, TDst>
			{
				SourceCollection = sourceList, TargetCollection = targetList, Converter = converter
			});
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<T> CreateBindingVariable<T>()
		{
			// Each call returns a new OMCNBPDOLKEKJOFINKBNOLMINPNLEADNMFCC instance, and nothing
			// is stored here.
			return new OMCNBPDOLKEKJOFINKBNOLMINPNLEADNMFCC<T>();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IPropertyBindingSource<TOwner> GetTwoWayBindingExpression<TOwner>(TOwner owner)
		{
			// No RegisterDisposable is set here, and IELBFGBLHAEHKFDMJPHPOLAGPHOHKHOBNCOG.Add
			// never reads it, so the final binding of this chain goes only to the handler given to
			// Add.
			return new APKCKBLEAAHAOIIPLGOICBGFOKNMCGOENGMN<TOwner>(new BindingBuilder<TOwner>
			{
				Owner = owner, Context = _expressionContext
			});
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KDEINEKIPILPGKJEGFELKBFLJLBLILOGMKIA<TOwner> GetPropertyBindingExpression<TOwner>(TOwner owner)
		{
			// The property, event and dictionary forms pass the owner and the context straight to
			// their constructors, and none of them touches _bindings.
			return new GHEHHJADKLDAMONIDOKAODLGDIFNNOHBGOHD<TOwner>(owner, _expressionContext);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IEventBindingSource<TBindingOwner> GetEventBindingExpression<TBindingOwner>(TBindingOwner owner)
		{
			return new KLPFJLKIELABKFLDDJANFONMDLCOFOEGCLJO<TBindingOwner>(owner, _expressionContext);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IDictionaryBindingSource<TBindingOwner> GetDictionaryItemsEventBindingExpression<TBindingOwner>(TBindingOwner owner)
		{
			return new FIDJKKHIFDIFGKOBIKOANHEKAPOOJAKDLKOB<TBindingOwner>(owner, _expressionContext);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(true);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		~MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC()
		{
			Dispose(false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void Dispose(bool disposing)
		{
			// The guard keeps a second Dispose from disposing the stored bindings again: after
			// calling Dispose twice, each binding has been disposed once.
			if (_disposed)
			{
				return;
			}
			_disposed = true;
			// Stored bindings are disposed in the order they were added, by an explicit Dispose
			// only: on the finalizer thread they may already be finalized, so they are not touched.
			if (disposing)
			{
				foreach (IDisposable disposable in _bindings)
				{
					disposable.Dispose();
				}
				GC.SuppressFinalize(this);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AddBinding<TOwner>(IDisposable binding)
		{
			// Bindings are appended in registration order, which is the order Dispose releases
			// them in; a binding added after Dispose has run is not released by it.
			_bindings.Add(binding);
		}
	}
}
