// Stand-in for the vendor parameter-set module's HncColorStyle (item ids of its parameter sets).
namespace HncParameterSetModule
{
    public static class HncColorStyle
    {
        public static class CS_VSItem
        {
            public const int CS_VSITEM_GradientSet = 1;
        }

        public static class CS_FillGradient
        {
            public const int CS_ITEM_GradientType = 1;
            public const int CS_ITEM_GradientAngle = 2;
        }

        public static class CS_Outline
        {
            public const int CS_ITEM_DashStyle = 1;
            public const int CS_ITEM_PenWidth = 2;
            public const int CS_ITEM_PenCap = 3;
            public const int CS_ITEM_LineJoinStyle = 4;
            public const int CS_ITEM_CompoundLineStyle = 5;
            public const int CS_ITEM_BeginArrowheadStyle = 6;
            public const int CS_ITEM_BeginArrowheadLength = 7;
            public const int CS_ITEM_EndArrowheadStyle = 8;
            public const int CS_ITEM_EndArrowheadLength = 9;
        }
    }
}
