// Stand-in for the native engine module's EmphasisAnimationType.
namespace HslAppModule
{
    public static class EmphasisAnimationType
    {
        public const int enum_EmphasisAnimation_FontSize = 1;
        public const int enum_EmphasisAnimation_ChangeColorSecond = 2;
        public const int enum_EmphasisAnimation_ChangeColor = 3;
        public const int enum_EmphasisAnimation_FontName = 4;
        public const int enum_EmphasisAnimation_FontStyle = 5;
        public const int enum_EmphasisAnimation_Propertie = 6;
    }
}
