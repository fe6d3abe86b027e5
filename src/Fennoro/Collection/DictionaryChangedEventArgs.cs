namespace Fennoro.Collection
{
	/// <summary>
	/// A dictionary change with its key, the value before (OldValue) and after (NewValue, also read
	/// as Value) the change.
	/// </summary>
	public class DictionaryChangedEventArgs<TKey, TValue> : ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA
	{
		public DictionaryChangedEventArgs(DictionaryChangedAction action, TKey key, TValue oldValue, TValue newValue)
			: base(action)
		{
			Key = key;
			OldValue = oldValue;
			NewValue = newValue;
		}

		public TKey Key { get; private set; }

		public TValue OldValue { get; private set; }

		public TValue NewValue { get; private set; }

		public TValue Value
		{
			get { return NewValue; }
		}

		public override object GetKey()
		{
			return Key;
		}

		public override object GetValue()
		{
			return NewValue;
		}
	}
}
