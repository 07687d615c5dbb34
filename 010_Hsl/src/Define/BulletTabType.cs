namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class BulletTabType
    {
        public const int BULLET = 1;
        public const int BULLET_NONE = 2;
        public const int NUMBER = 3;
        public const int PICTURE = 4;
    }
}
