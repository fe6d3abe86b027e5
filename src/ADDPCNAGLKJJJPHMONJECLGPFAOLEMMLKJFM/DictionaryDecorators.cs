/*
 * Two dictionary decorators change what a lookup returns when a key is missing from the wrapped
 * dictionary. DefaultValueDictionary returns one fixed value. FallbackDictionary reads the key
 * from a second dictionary and also counts that dictionary's keys in ContainsKey.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	public class DefaultValueDictionary<TKey, TValue> : Fennoro.Collection.DictionaryDecoratorBase<TKey, TValue>
	{
		private readonly TValue fallbackValue;

		[method: MethodImpl( MethodImplOptions.NoInlining )]
		public DefaultValueDictionary(TValue defaultValue) { fallbackValue = defaultValue; }

		[method: MethodImpl( MethodImplOptions.NoInlining )]
		public DefaultValueDictionary(IDictionary<TKey, TValue> dict, TValue defaultValue) : base( dict ) { fallbackValue = defaultValue; }

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override TValue GetItem(TKey key) {
			// ContainsKey is the overridable member, so a subclass that widens it also changes
			// when the fixed value is returned.
			if ( !ContainsKey( key ) )
				return fallbackValue;
			return base.GetItem( key );
		}

	}

	public class FallbackDictionary<TKey, TValue> : Fennoro.Collection.DictionaryDecoratorBase<TKey, TValue>
	{
		private readonly IDictionary<TKey, TValue> fallbackValues;

		[method: MethodImpl( MethodImplOptions.NoInlining )]
		public FallbackDictionary(IDictionary<TKey, TValue> dict, IDictionary<TKey, TValue> defaultValues) : base( dict ) { fallbackValues = defaultValues; }

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override TValue GetItem(TKey key) {
			// base.ContainsKey checks only the wrapped dictionary, so when both dictionaries hold
			// the key, the wrapped value wins. A key missing from both goes to fallbackValues's
			// indexer, and that dictionary's missing-key behavior applies.
			return base.ContainsKey( key ) ? base.GetItem( key ) : fallbackValues[key];
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public override bool ContainsKey(TKey key) { return base.ContainsKey( key ) || fallbackValues.ContainsKey( key ); }

	}

}
