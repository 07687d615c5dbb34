namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class DocInfoEngine
    {
        public static class DocInfoItem
        {
            public const int Author = 1;
            public const int BakNumber = 2;
            public const int Category = 3;
            public const int ClsId = 4;
            public const int Comment = 5;
            public const int Company = 6;
            public const int CompatibleVideoEffects = 7;
            public const int CreateTime = 8;
            public const int EditingTime = 9;
            public const int FileSaveVersion = 10;
            public const int FileSize = 11;
            public const int FreeMemory = 12;
            public const int HiddenSlideCount = 13;
            public const int HighVeloVectorPreview = 14;
            public const int IsReadOnly = 15;
            public const int Keywords = 16;
            public const int MediaCount = 17;
            public const int ModifyTime = 18;
            public const int NoteCount = 19;
            public const int OnlyShowVectorPreview = 20;
            public const int PaintjmpThreshold = 21;
            public const int PassWordToModify = 22;
            public const int PassWordToOpen = 23;
            public const int PictureCount = 24;
            public const int ReadPassword = 25;
            public const int ReadPasswordExist = 26;
            public const int RecommentReadOnly = 27;
            public const int SaveNumber = 28;
            public const int SlideCount = 29;
            public const int Subject = 30;
            public const int Title = 31;
            public const int TotalMemory = 32;
            public const int VersionName = 33;
            public const int WritePasswordExist = 34;
        }
    }
}
