/*
 * Models menu commands and wires them to WinForms tool strip items. CommandGroup keeps a caption
 * with a read-only snapshot of child items, while CommandBase and MenuCommandBase give commands
 * default state and raise change events. Generic extension methods cast items through object so
 * they can return the caller's own type for chaining. HasCommand searches an item's Tag and then,
 * for menu items, its drop-down tree.
 */
using System;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
	public class CommandGroup: EAEBBCLEBGFEDNOGKAAAFKCLGHNJMKFKLOGI, HPNEFHMFAJENEEHPCDOELDCKADEMIOGHKEAG, MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA
	{
		
		private bool initialized;
		
		private System.Collections.Generic.IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> items;
		
		private string caption;
		
		public EAEBBCLEBGFEDNOGKAAAFKCLGHNJMKFKLOGI Initialize(string caption, System.Collections.Generic.IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> items)
		{
			if (caption == null)
			{
				throw new System.ArgumentNullException();
			}
			if (initialized)
			{
				throw new System.InvalidOperationException();
			}
			// ToList copies the sequence at this point, so later changes to the caller's
			// collection are not seen through Items; a null items argument makes ToList throw.
			this.items = System.Linq.Enumerable.ToList(items).AsReadOnly();
			this.caption = caption;
			// Returning this lets the call be chained right after construction.
			return this;
		}
		
		public System.Collections.Generic.IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> Items
		{
			get
			{
				return items;
			}
		}
		
		public string Caption
		{
			get
			{
				return caption;
			}
		}
		
		public CommandGroup()
		{
		}
	}
	
	public abstract class CommandBase: PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH
	{
		
		public abstract void Execute();
		
		/// <summary>
		/// Defaults to true; subclasses override this and call OnCanExecuteChanged when the value
		/// moves.
		/// </summary>
		public virtual bool CanExecute
		{
			get
			{
				return true;
			}
		}
		
		public event System.EventHandler CanExecuteChanged;

		
		
		protected virtual void OnCanExecuteChanged()
		{
			// The null check skips raising the event when nobody has subscribed, which would
			// otherwise throw NullReferenceException.
			if (this.CanExecuteChanged != null)
			{
				this.CanExecuteChanged(this, System.EventArgs.Empty);
			}
		}
	}
	
	public abstract class MenuCommandBase: CommandBase, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA, PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH
	{
		
		public abstract string Caption
		{
			get;
		}
		
		public virtual bool IsVisible
		{
			get
			{
				return true;
			}
		}
		
		public event System.EventHandler IsVisibleChanged;

		
		
		protected virtual void OnIsVisibleChanged()
		{
			if (this.IsVisibleChanged != null)
			{
				this.IsVisibleChanged(this, System.EventArgs.Empty);
			}
		}
		
		public virtual bool IsSelected
		{
			get
			{
				return false;
			}
		}
		
		public event System.EventHandler IsSelectedChanged;

		
		
		protected virtual void OnIsSelectedChanged()
		{
			if (this.IsSelectedChanged != null)
			{
				this.IsSelectedChanged(this, System.EventArgs.Empty);
			}
		}
		
		public event System.EventHandler CaptionChanged;

		
		
		protected virtual void OnCaptionChanged()
		{
			if (this.CaptionChanged != null)
			{
				this.CaptionChanged(this, System.EventArgs.Empty);
			}
		}
	}
	
	public static class CollectionExtensions
	{
		public static T AddTo<T, TColl>(this T item, System.Collections.Generic.ICollection<TColl> coll)
		{
			// Casting through object lets any T be added, but throws InvalidCastException at
			// runtime if the item is not a TColl.
			coll.Add((TColl)(object)item);
			return (T) item;
		}
	}

	public static class ToolStripItemExtensions
	{
		
		public static T AttachCommand<T>(this T item, ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA manager, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
		{
			// The item must be a ToolStripItem at runtime or this cast throws.
			manager.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA((System.Windows.Forms.ToolStripItem)(object)item, command);
			return item;
		}
		
		public static T Attach<T>(this T item, ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA manager)
		{
			manager.IGHENCDCDHGCFKIGMOIGPKNJMAAEFPFDIDMA((System.Windows.Forms.ToolStripItem)(object)item);
			return item;
		}
		
		public static T AddTo<T>(this T item, System.Windows.Forms.ToolStripItemCollection items)
		{
			items.Add((System.Windows.Forms.ToolStripItem)(object)item);
			return item;
		}
		
		public static bool HasCommand(this System.Windows.Forms.ToolStripItem item, System.Func<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, bool> predicate)
		{
			JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command = item.Tag as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
			// A command in the Tag decides the result by itself, and the item's drop-down children
			// are not searched.
			if (command != null)
			{
				return predicate(command);
			}
			System.Windows.Forms.ToolStripMenuItem menuItem;
			if ((menuItem = item as System.Windows.Forms.ToolStripMenuItem) == null)
			{
				return false;
			}
			// Recurses depth-first, so a menu item without a command whose grandchild holds a
			// matching command still returns true.
			return System.Linq.Enumerable.Any(System.Linq.Enumerable.Cast<System.Windows.Forms.ToolStripItem>(menuItem.DropDownItems), (System.Func<System.Windows.Forms.ToolStripItem, bool>)(tsi => HasCommand(tsi, predicate)));
		}
		
		public static bool HasCommand(this System.Windows.Forms.ToolStripItem item, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
		{
			// For interface-typed operands == compares references, so only this same command
			// instance matches.
			return HasCommand(item, (JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO c) => c == command);
		}
	}
}
