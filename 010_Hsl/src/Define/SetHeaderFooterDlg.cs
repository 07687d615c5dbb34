namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class SetHeaderFooterDlg
    {
        public static class eHeaderFooterDlgSetID
        {
            public const int HEADER_FOOTER_APPLY_ALL = 1;
            public const int HEADER_FOOTER_DATETIME_TEXT = 2;
            public const int HEADER_FOOTER_EXCEPT_TITLE_SLIDE = 3;
            public const int HEADER_FOOTER_FOOTER_AUTOUPDATE = 4;
            public const int HEADER_FOOTER_FOOTER_DATETIME = 5;
            public const int HEADER_FOOTER_FOOTER_ISDATETIME = 6;
            public const int HEADER_FOOTER_FOOTER_ISSLIDENUM = 7;
            public const int HEADER_FOOTER_FOOTER_SLIDENUM_TEXT = 8;
            public const int HEADER_FOOTER_FOOTER_TEXT = 9;
            public const int HEADER_FOOTER_HEADERTIME = 10;
            public const int HEADER_FOOTER_HEADER_AUTOUPDATE = 11;
            public const int HEADER_FOOTER_HEADER_DATETIME = 12;
            public const int HEADER_FOOTER_HEADER_ISDATE = 13;
            public const int HEADER_FOOTER_HEADER_TEXT = 14;
            public const int HEADER_FOOTER_INIT_SET_FOOTER = 15;
            public const int HEADER_FOOTER_ISFOOTERTEXT = 16;
            public const int HEADER_FOOTER_ISHEADERTEXT = 17;
            public const int HEADER_FOOTER_ISNOTESTEXT = 18;
            public const int HEADER_FOOTER_ISVISIBLE_FOOTER = 19;
            public const int HEADER_FOOTER_ISVISIBLE_HEADER = 20;
            public const int HEADER_FOOTER_ISVISIBLE_NOTES = 21;
            public const int HEADER_FOOTER_NOTES_AUTOUPDATE = 22;
            public const int HEADER_FOOTER_NOTES_DATETIME = 23;
            public const int HEADER_FOOTER_NOTES_ISDATETIME = 24;
            public const int HEADER_FOOTER_NOTES_ISSLIDENUM = 25;
            public const int HEADER_FOOTER_NOTES_SLIDENUM_TEXT = 26;
            public const int HEADER_FOOTER_NOTES_TEXT = 27;
            public const int HEADER_FOOTER_NOTES_TIME_TEXT = 28;
            public const int HEADER_FOOTER_SLIDE_ORIGIN_WIDTH = 29;
            public const int HEADER_FOOTER_TEXT_PLACEHOLDER = 30;
            public const int HEADER_FOOTER_TEXT_PLACEHOLDER_FOOTE = 31;
            public const int HEADER_FOOTER_TEXT_PLACEHOLDER_NOTES = 32;
            public const int HEADER_FOOTER_TEXT_POSITION_TYPE = 33;
            public const int HEADER_FOOTER_TEXT_POSITION_TYPE_FOOTER = 34;
            public const int HEADER_FOOTER_TEXT_POSITION_TYPE_NOTES = 35;
        }
        public static class eISHF_TEXT
        {
            public const int HEADER_FOOTER_ISHEADER_NULL = 1;
        }
    }
}
