/*
 * Keeps a view's list of display strings in step with an observable item collection and tracks
 * which item is selected. When the collection inserts, removes or clears items, the matching
 * change to the view's rows goes through UpdateView, which hands it to the executor and then
 * repairs the view's selected index. When the view's selected index changes, the executor is given
 * OnSelectedItemChanged, which maps the index back to an item, caches it and raises
 * SelectedItemChanged. The display text for a row comes from the function passed to Initialize, or
 * from ToString until one is set.
 */
using System;
using System.Runtime.CompilerServices;

namespace IXDAREN {
	public class ComboBoxPresenter<T> : OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<T> {
		/// <summary>
		/// Both arguments are required. The subscriptions made here are what keep the view and the
		/// cached selection up to date, so items must be changed through Items and not through the
		/// view's rows.
		/// </summary>
		public ComboBoxPresenter(NDGFLFMLMLCBJDJJKAFPAJBBEGHOBPGFAPOP view, BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN executor) {
			if (view == null || executor == null) {
				throw new ArgumentNullException();
			}
			this.view = view;
			this.executor = executor;
			items = new ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.ObservableItemCollection<T>();
			items.ItemInserted += OnItemAdded;
			items.ItemRemoved += OnItemRemoved;
			items.Cleared += OnItemsCleared;
			view.SelectedIndexChanged += OnViewSelectedIndexChanged;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<T> Initialize(Func<T, string> displayFunc) {
			// The display function can be set only once: a second call throws even if it passes
			// the same delegate. The method returns this so calls can be chained.
			if (displayFunction != null) {
				throw new InvalidOperationException();
			} else if (displayFunc == null) {
				throw new ArgumentNullException();
			}
			displayFunction = displayFunc;
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetDisplayText(T item) {
			if (displayFunction == null) {
				return item.ToString();
			}
			return displayFunction(item);
		}

		public ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> Items {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return items;
			}
		}

		public T SelectedItem {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return selectedItem;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				// The setter does not write selectedItem directly. It moves the view's index, and
				// the cache is updated when the view raises SelectedIndexChanged. For example,
				// with Items [a, b, c], setting b sets the index to 1, and a value not in Items
				// throws.
				var index = Items.IndexOf(value);
				if (index < 0) {
					throw new InvalidOperationException();
				}
				view.SelectedIndex = index;
			}
		}

		public event EventHandler SelectedItemChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnSelectedItemChanged() {
			// A negative view index means nothing is selected and maps to default(T).
			this.selectedItem = view.SelectedIndex < 0 ? default(T) : Items[view.SelectedIndex];
			SelectedItemChanged?.Invoke(this, EventArgs.Empty);
		}

		public AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD View {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return view; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateView(Action updateAction) {
			// Set by the local functions when the selection moved to a different item, or when it
			// was lost.
			var itemChanged = false;
			void SelectFirst() {
				updateAction();
				if (Items.Count > 0) {
					view.SelectedIndex = 0;
					itemChanged = true;
				}
			}

			// After the view's rows change, this looks up the previously selected item again. For
			// example, if b is selected at index 1 and a at index 0 is removed, b is found at
			// index 0 and the view follows it. If b itself was removed, the first row is selected
			// when any remain, and the selection counts as changed.
			void RestoreSelection() {
				updateAction();
				var index = Items.IndexOf(SelectedItem);
				if (index >= 0) {
					view.SelectedIndex = index;
				} else {
					if (Items.Count > 0) {
						view.SelectedIndex = 0;
					}
					itemChanged = true;
				}
			}

			if (view.SelectedIndex < 0) {
				executor.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(SelectFirst);
			} else {
				executor.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(RestoreSelection);
				// itemChanged is true here only if the executor has already run RestoreSelection
				// by the time its call returns.
				if (itemChanged) {
					OnSelectedItemChanged();
				}
			}
			view.BBMALKHDBAMGIBGILFPMLBFHEPECFIIPCGDH();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Accessible(bool enabled) {
			view.Enabled = enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Refresh() {
			// Rewrites every row's text from the current items, for example after their display
			// values change. The view must already hold at least Items.Count rows.
			for (int i = 0; i < Items.Count; ++i) {
				view.Items[i] = GetDisplayText(Items[i]);
			}
			view.BBMALKHDBAMGIBGILFPMLBFHEPECFIIPCGDH();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnItemAdded(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e) {
			void Update() {
				// The row is inserted at the same index the collection reports for the new item,
				// so row positions keep matching item positions.
				view.Items.Insert(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE(), GetDisplayText(e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()));
			}

			this.UpdateView(Update);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnItemRemoved(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e) {
			void Update() {
				view.Items.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
			}
			this.UpdateView(Update);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnItemsCleared(object sender, EventArgs e) {
			void Update() {
				view.Items.Clear();
			}

			this.UpdateView(Update);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnViewSelectedIndexChanged(object sender, EventArgs e) {
			void Update() {
				OnSelectedItemChanged();
			}
			executor.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(Update);
		}

		/// <summary>
		/// Fixed at construction and never null.
		/// </summary>
		private readonly NDGFLFMLMLCBJDJJKAFPAJBBEGHOBPGFAPOP view;

		private readonly ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> items;

		private readonly BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN executor;

		/// <summary>
		/// Cached result of the last OnSelectedItemChanged; it is default(T) when nothing is
		/// selected.
		/// </summary>
		T selectedItem;

		/// <summary>
		/// Null until Initialize is called.
		/// </summary>
		Func<T, string> displayFunction;

	}
}
