// Stand-in for the native engine module's GroupType.
namespace HslAppModule
{
    public static class GroupType
    {
        public const int GROUPTYPE_Gradation_Light = 1;
        public const int GROUPTYPE_Gradation_Dark = 2;
        public const int GROUPTYPE_Hatch_Main = 3;
        public const int None = 4;
        public const int EqualGradientStop = 5;
        public const int BrightOnly = 6;
        public const int DarkOnly = 7;
    }
}
