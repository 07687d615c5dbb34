// Stand-in for the native engine module's BulletInfo (item ids of its text parameter sets).
namespace HslAppModule
{
    public static class BulletInfo
    {
        public const int Type = 1;
        public const int TypeFaceID = 2;
        public const int TextCode = 3;
    }
}
