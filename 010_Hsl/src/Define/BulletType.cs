namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class BulletType
    {
        public const int BULLET_DLL = 1;
        public const int BULLET_NONE = 2;
        public const int BULLET_NUMBERING = 3;
        public const int BULLET_PICTURE = 4;
        public const int BULLET_TYPE_CHAR = 5;
    }
}
