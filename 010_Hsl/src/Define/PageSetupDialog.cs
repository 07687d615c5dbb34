namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class PageSetupDialog
    {
        public const int Height = 1;
        public const int Margin_Left = 2;
        public const int Margin_On = 3;
        public const int Margin_Top = 4;
        public static class PageType
        {
            public const int A3 = 1;
            public const int A4 = 2;
            public const int B4ISO = 3;
            public const int B5ISO = 4;
            public const int Banner = 5;
            public const int Custom = 6;
            public const int Ledger = 7;
            public const int Letter = 8;
            public const int Overhead = 9;
            public const int Type4_3 = 10;
            public const int Wide = 11;
            public const int _16_10 = 12;
            public const int _16_9 = 13;
            public const int _35mm = 14;
        }
        public const int Scale = 5;
        public const int Size = 6;
        public const int Width = 7;
    }
}
