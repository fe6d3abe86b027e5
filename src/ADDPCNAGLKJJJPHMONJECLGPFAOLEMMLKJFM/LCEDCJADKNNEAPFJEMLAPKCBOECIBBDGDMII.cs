namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	/// <summary>
	/// Event data for an inserted or removed list item: the item and its index, read through the
	/// accessor methods the list handlers call.
	/// </summary>
	public class LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> : Fennoro.Collection.ItemArgs<T>
	{
		public LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII(T item, int index)
			: base(item, index)
		{
		}

		public T NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
		{
			return Item;
		}

		public int INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()
		{
			return ItemIndex;
		}
	}
}
