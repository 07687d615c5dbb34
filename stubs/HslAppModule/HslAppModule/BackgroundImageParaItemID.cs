// Stand-in for the native engine module's BackgroundImageParaItemID.
namespace HslAppModule
{
    public static class BackgroundImageParaItemID
    {
        public const int AttrBackgroundImageProperty = 1;
        public const int AttrBackgroundImageBrightness = 2;
        public const int AttrBackgroundImageContrast = 3;
        public const int AttrBackgroundImageEffect = 4;
        public const int AttrBackgroundImageDuotone = 5;
    }
}
