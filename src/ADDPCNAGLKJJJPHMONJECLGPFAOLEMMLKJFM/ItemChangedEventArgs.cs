/*
 * Event data that adds a previous value to the item and index kept by its base type, so a replaced
 * item can be reported.
 */
using System.Runtime.CompilerServices;
namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	public class ItemChangedEventArgs<T> : LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>
	{
		private T oldItem;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ItemChangedEventArgs(T item, T oldItem, int index)
			: base(item, index)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			SetOldItem(oldItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public T GetOldItem()
		{
			// Returns the value passed as oldItem to the constructor; nothing else in this type
			// changes it.
			return oldItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetOldItem(T value)
		{
			oldItem = value;
		}
	}
}
