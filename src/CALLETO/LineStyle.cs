/*
 * Holds one line width for drawing, kept in a private field behind a read-write property.
 */
using System.Runtime.CompilerServices;
namespace CALLETO
{
	public class LineStyle : KHPLAEMADBFIMOEAEMEIAKPBILFIOFMGOBHM
	{
		private float lineWidth;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LineStyle()
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			// Every new instance starts at width 2.
			LineWidth = 2f;
		}

		public float LineWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lineWidth;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				lineWidth = value;
			}
		}
	}
}
