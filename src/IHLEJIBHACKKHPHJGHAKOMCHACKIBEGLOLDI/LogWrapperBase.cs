/*
 * Wraps another instance of the same base type, given to the constructor, and answers every
 * property read by asking that inner object. The constructor subscribes to the inner object's two
 * point-change events. Each private handler calls a protected virtual method, which raises this
 * wrapper's matching event with the wrapper as sender. Derived classes can override those methods
 * to react to or filter the notifications. Handlers attach through event accessors that update the
 * delegate fields without locks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using DRARENEX;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
	public abstract class HCMHEIJNABBIGCMKFEEPCFMMOLIJDMJKDAPK : NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK
	{
		/// <summary>
		/// Assigned only in the constructor and checked there for null; each getter reads through
		/// to it on every call rather than caching.
		/// </summary>
		private NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK _inner;

		/// <summary>
		/// Backing delegate for SwlPointsCountChanged; it is null while no handler is attached.
		/// </summary>
		private EventHandler _swlPointsCountChanged;

		private EventHandler _swlPointsChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected HCMHEIJNABBIGCMKFEEPCFMMOLIJDMJKDAPK(NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK spWell)
		{
			IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			// A null argument throws before either subscription below, so a failed construction
			// attaches no handler to anything.
			_inner = spWell ?? throw new ArgumentNullException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51858));
			// These subscriptions carry the inner object's changes into this wrapper's events;
			// without them, the wrapper's subscribers would never be notified.
			_inner.SwlPointsCountChanged += OnInnerSwlPointsCountChanged;
			_inner.SwlPointsChanged += OnInnerSwlPointsChanged;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnSwlPointsCountChanged()
		{
			// Nothing is raised when no handler is attached; the sender is this wrapper, and the
			// inner object's sender is dropped.
			this._swlPointsCountChanged?.Invoke(this, EventArgs.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnSwlPointsChanged()
		{
			this._swlPointsChanged?.Invoke(this, EventArgs.Empty);
		}

		public IList<IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI>> Cases
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _inner.Cases;
			}
		}

		public IList<float> Depths
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _inner.Depths;
			}
		}

		public FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH ParentLog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _inner.ParentLog;
			}
		}

		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _inner.Name;
			}
		}

		public int SwlPointsCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _inner.SwlPointsCount;
			}
		}

		public event EventHandler SwlPointsCountChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Lock-free add: combine with a snapshot and publish it with CompareExchange. If
				// another thread changed the field meanwhile, the returned value differs from the
				// snapshot and the loop retries with it.
				EventHandler val = this._swlPointsCountChanged;
				EventHandler val2;
				do
				{
					val2 = val;
					EventHandler value2 = (EventHandler)Delegate.Combine(val2, value);
					val = Interlocked.CompareExchange(ref this._swlPointsCountChanged, value2, val2);
				}
				while ((object)val != val2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Same retry loop using Delegate.Remove; removing a handler that is not attached
				// leaves the delegate unchanged.
				EventHandler val = this._swlPointsCountChanged;
				EventHandler val2;
				do
				{
					val2 = val;
					EventHandler value2 = (EventHandler)Delegate.Remove(val2, value);
					val = Interlocked.CompareExchange(ref this._swlPointsCountChanged, value2, val2);
				}
				while ((object)val != val2);
			}
		}

		public LogType LogType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _inner.LogType;
			}
		}

		public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP LogTypeGeneral
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _inner.LogTypeGeneral;
			}
		}

		public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI LogTypeSpecific
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _inner.LogTypeSpecific;
			}
		}

		public event EventHandler SwlPointsChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler val = this._swlPointsChanged;
				EventHandler val2;
				do
				{
					val2 = val;
					EventHandler value2 = (EventHandler)Delegate.Combine(val2, value);
					val = Interlocked.CompareExchange(ref this._swlPointsChanged, value2, val2);
				}
				while ((object)val != val2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler val = this._swlPointsChanged;
				EventHandler val2;
				do
				{
					val2 = val;
					EventHandler value2 = (EventHandler)Delegate.Remove(val2, value);
					val = Interlocked.CompareExchange(ref this._swlPointsChanged, value2, val2);
				}
				while ((object)val != val2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInnerSwlPointsCountChanged(object sender, EventArgs e)
		{
			// Going through the virtual method lets a derived class intercept the inner
			// notification before the wrapper's subscribers see it.
			OnSwlPointsCountChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInnerSwlPointsChanged(object sender, EventArgs e)
		{
			// Same routing as the count handler, for the points-changed event.
			OnSwlPointsChanged();
		}
	}
}
