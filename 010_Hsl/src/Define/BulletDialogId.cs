namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class BulletDialogId
    {
        public const int IDC_BULLET_COMBO_FONTNAME = 1;
        public const int IDC_BULLET_TYPEFACE = 2;
        public const int IDC_ETT_BULLET = 3;
        public const int IDC_ETT_BULLETNUMBER = 4;
        public const int IDC_RADIO_LIST1 = 5;
        public const int IDC_RADIO_NUMBER = 6;
        public const int IDC_RADIO_PICTURE = 7;
        public const int IDC_SET_LIST_COLOR = 8;
        public const int IDC_SET_LIST_FONT = 9;
        public const int IDC_SLIDER_LEVEL = 10;
        public const int IDC_SLIDER_SIZE = 11;
    }
}
