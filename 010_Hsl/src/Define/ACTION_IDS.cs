namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ACTION_IDS
    {
        public const int ParagraphBulletAction = 1;
        public const int ParagraphBulletDlgAction = 2;
        public const int ParagraphNumberingDlgAction = 3;
        public const int TextBoxDirectionEastAsianVerticalAction = 4;
        public const int TextBoxDirectionHorizontalAction = 5;
        public const int TextBoxDirectionVertical270Action = 6;
        public const int TextBoxDirectionVerticalAction = 7;
        public const int TextBoxDirectionWordArtVertical270Action = 8;
        public const int TextBoxDirectionWordArtVerticalAction = 9;
        public const int TextBoxMarginBottomAction = 10;
        public const int TextBoxMarginLeftAction = 11;
        public const int TextBoxMarginRightAction = 12;
        public const int TextBoxMarginTopAction = 13;
    }
}
