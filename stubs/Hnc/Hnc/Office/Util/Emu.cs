// Stand-in for the vendor framework's Emu (English metric units: 914400 per inch).
namespace Hnc.Office.Util
{
    public static class Emu
    {
        public const int Length = 914400;
    }
}
