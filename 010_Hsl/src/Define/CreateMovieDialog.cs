namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class CreateMovieDialog
    {
        public const int ApplauseTime = 1;
        public const int EachPageTime = 2;
        public const int EffectTime = 3;
        public const int Format = 4;
        public const int OpenPath = 5;
        public const int PageContentType = 6;
        public const int Reflection = 7;
        public const int SaveDirectory = 8;
        public const int Standard = 9;
    }
}
