namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class DlgConstVal
    {
        public static class DlgA21OptionSetInt
        {
            public const int DLG_A21OPTION_BOOLEAN_INSERIIMG_SPLIT_ANIMATION = 1;
            public const int DLG_A21OPTION_BOOLEAN_SPLIT_VIEW = 2;
        }
    }
}
