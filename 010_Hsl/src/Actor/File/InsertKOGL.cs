namespace Hsl.Dlg
{
    /// <summary>
    /// Items of the insert-KOGL-mark dialog's set: the chosen mark, its sample type, colour and size.
    /// </summary>
    static class InsertKOGL
    {
        public static class DlgSet
        {
            public enum Item
            {
                SelectedIndex,
                BulletSampleType,
                KoglType,
                Color,
                Size,
            }
        }
    }
}
