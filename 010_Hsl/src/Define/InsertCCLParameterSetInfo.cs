namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class InsertCCLParameterSetInfo
    {
        public static class Item
        {
            public const int BulletSampleType = 1;
            public const int Color = 2;
            public const int SelectedIndex = 3;
            public const int Size = 4;
        }
    }
}
