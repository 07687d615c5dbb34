// Stand-in for the native engine module's ParaTextInfo (item ids of its text parameter sets).
namespace HslAppModule
{
    public static class ParaTextInfo
    {
        public const int IsParaRightToLeft = 1;
        public const int BulletInfo = 2;
    }
}
