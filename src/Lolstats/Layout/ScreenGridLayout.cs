/*
 * Sizes a grid from the primary monitor's pixel dimensions, once, in the constructor. Rows come
 * from the screen height and columns from the width, each by fixed thresholds. The getters then
 * return those stored values unchanged.
 */
using Core;
using System.Windows.Forms;

namespace Lolstats.Layout
{
	public class ScreenGridLayout : LayoutBase
	{
		private readonly int rowCount;
		private readonly int columnCount;
		private readonly int fixedValue;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ScreenGridLayout()
		{
			AppRuntime.Current.EnsureInitialized();
			// Set to 10 whatever the screen size.
			fixedValue = 10;
			// The comparisons are strict, so a height of exactly 600 already gives 3 rows. A
			// height of 700 also gives 3, and 768 or more gives 4.
			if (SystemInformation.PrimaryMonitorSize.Height < 600)
			{
				rowCount = 2;
			}
			else if (SystemInformation.PrimaryMonitorSize.Height < 768)
			{
				rowCount = 3;
			}
			else
			{
				rowCount = 4;
			}
			// For example, a width of 800 passes the 600 and 768 checks and gives 4 columns. A
			// width of 1024 or more gives 6.
			if (SystemInformation.PrimaryMonitorSize.Width < 600)
			{
				columnCount = 2;
			}
			else if (SystemInformation.PrimaryMonitorSize.Width < 768)
			{
				columnCount = 3;
			}
			else if (SystemInformation.PrimaryMonitorSize.Width < 900)
			{
				columnCount = 4;
			}
			else if (SystemInformation.PrimaryMonitorSize.Width < 1024)
			{
				columnCount = 5;
			}
			else
			{
				columnCount = 6;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetRowCount()
		{
			return rowCount;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetColumnCount()
		{
			return columnCount;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetFixedValue()
		{
			return fixedValue;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetCount(bool columns)
		{
			// True returns the column count and false the row count.
			if (columns)
			{
				return columnCount;
			}
			return rowCount;
		}
	}
}
