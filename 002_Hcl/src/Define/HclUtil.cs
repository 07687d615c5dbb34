/*
 * Converts between WPF colors and packed integers laid out as 0xAABBGGRR. IntToColor reads bits
 * 24–31 as alpha, naming that byte r_color, and treats an alpha of 0 as fully opaque. ColorToInt
 * packs only blue, green and red, leaving the top byte 0. A round trip therefore always gives an
 * opaque color; for example, 0x000000FF becomes opaque red.
 */
using System.Windows.Media;

namespace Hcl.Define
{
	public class HclUtil
	{
		public static Color IntToColor(int colorValue)
		{
			byte r_color = (byte)((colorValue >> 24) & 0xFF);
			if (r_color == 0)
			{
				r_color = 0xFF;
			}
			byte b_color = (byte)((colorValue >> 16) & 0xFF);
			byte g_color = (byte)((colorValue >> 8) & 0xFF);
			byte n_color = (byte)((colorValue & 0x000000FF));
			return Color.FromArgb(r_color, n_color, g_color, b_color);
		}

		public static Color IntToColor(uint colorValue)
		{
			return IntToColor((int)colorValue);
		}



		public static uint ColorToInt(Color colorValue)
		{
			uint bColor = (uint)colorValue.B << 16;
			uint gColor = (uint)colorValue.G << 8;
			uint nColor = (uint)colorValue.R;

			return (uint)(bColor + gColor + nColor);
		}
	}
}
