using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	/// <summary>
	/// A list that reports every change: Clearing before and Cleared after a clear, and one item
	/// event plus the matching CollectionChanged notice per insert, removal or replacement.
	/// </summary>
	public interface MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> : IList<T>, INotifyCollectionChanged
	{
		event EventHandler Clearing;

		event EventHandler Cleared;

		event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> ItemInserted;

		event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> ItemRemoved;

		event EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>> ItemChanged;
	}
}
