namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	/// <summary>
	/// Event data for a replaced list item under the name the list handlers use; the old item is
	/// kept by ItemChangedEventArgs.
	/// </summary>
	public class DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T> : ItemChangedEventArgs<T>
	{
		public DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA(T item, T oldItem, int index)
			: base(item, oldItem, index)
		{
		}

		public T HEGCEPBJKHNDBDFNNPEOEDKFCAJCDOOKJHOE()
		{
			return GetOldItem();
		}
	}
}
