namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class SetCustomShowDlg
    {
        public const int CustomShowList = 1;
        public const int ItemIsSelect = 2;
        public const int ItemName = 3;
        public const int ItemSet = 4;
        public const int ResultArray = 5;
    }
}
