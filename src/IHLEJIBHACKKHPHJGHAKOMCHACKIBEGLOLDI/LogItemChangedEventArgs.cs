/*
 * Carries the old and new log items of a change as event arguments, with getters that read LogType
 * and General from either item and do not throw when it is null.
 */
using DRARENEX;
using Fennoro.Log.Data;
using System;
using System.Runtime.CompilerServices;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH : EventArgs// just combine OLD and NEW EventArgs
	{
		public readonly GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI NewItem;

		public readonly GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI OldItem;

		/// <summary>
		/// Returns LogType.Invalid when NewItem is null, so a handler can compare old and new types
		/// without a null check.
		/// </summary>
		public LogType NewLogType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (NewItem != null)
				{
					return NewItem.LogType;
				}
				return LogType.Invalid;
			}
		}

		/// <summary>
		/// Yields null when NewItem is null; OldGeneral follows the same rule for OldItem.
		/// </summary>
		public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP NewGeneral
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (NewItem != null)
				{
					return NewItem.General;
				}
				return null;
			}
		}

		public LogType OldLogType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (OldItem != null)
				{
					return OldItem.LogType;
				}
				return LogType.Invalid;
			}
		}

		public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP OldGeneral
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (OldItem != null)
				{
					return OldItem.General;
				}
				return null;
			}
		}

		/// <summary>
		/// The old item comes first and the new item second; either may be null, which the getters
		/// handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH(GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI oldItem, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI newItem)
		{
			NewItem = newItem;
			OldItem = oldItem;
		}
	}
}
