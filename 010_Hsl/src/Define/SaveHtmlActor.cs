namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class SaveHtmlActor
    {
        public static class FileDialogItem
        {
            public const int CurrentPageIndex = 1;
            public const int CustomShowPageId = 2;
            public const int CustomShowPageName = 3;
            public const int CustomShowPageNames = 4;
            public const int DlgInfoSet = 5;
            public const int InContainer = 6;
            public const int PageType = 7;
        }
        public const int HSET_DLGID_NEXT_SOURCE = 1;
        public const int HSET_DLGID_NEXT_SRC = 2;
        public static class SaveHtmlOptionDlgItem
        {
            public const int CurrentPageIndex = 1;
            public const int FilePath = 2;
            public const int FilteOutPageArray = 3;
            public const int FilteOutPageContainerSet = 4;
            public const int FilterType = 5;
            public const int PageRange = 6;
            public const int PageTitle = 7;
            public const int PageType = 8;
        }
    }
}
