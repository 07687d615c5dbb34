// Stand-in for the vendor framework's HRM parameter ids (ink brush set items).
namespace Hnc.Office.HRM
{
    public static class Enum
    {
        public static class EParameter
        {
            public const int BrushType = 1;
            public const int BrushWidth = 2;
            public const int BrushColor = 3;
        }
    }
}
