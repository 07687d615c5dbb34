namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class SetCreateCustomShowDlg
    {
        public const int CustomShowList = 1;
        public const int CustomShowNameArray = 2;
        public const int CustonmName = 3;
        public const int IsNew = 4;
    }
}
