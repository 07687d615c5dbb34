// Stand-in for the vendor framework's ColorUtil (colour conversions).
namespace Hnc.Util
{
    public static class ColorUtil
    {
        // The engine keeps colours as 0x00BBGGRR.
        public static System.Windows.Media.Color ConvertFromUInt32ToColor(uint value)
        {
            return System.Windows.Media.Color.FromRgb((byte)value, (byte)(value >> 8), (byte)(value >> 16));
        }
    }
}
