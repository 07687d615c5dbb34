namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class InsertKoglParameterSetInfo
    {
        public static class Item
        {
            public const int BulletSampleType = 1;
            public const int Color = 2;
            public const int KoglType = 3;
            public const int SelectedIndex = 4;
            public const int Size = 5;
        }
    }
}
