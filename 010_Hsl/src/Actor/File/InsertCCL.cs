namespace Hsl.Dlg
{
    /// <summary>
    /// Items of the insert-CCL-mark dialog's set: the chosen mark, its sample type, colour and size.
    /// </summary>
    static class InsertCCL
    {
        public static class DlgSet
        {
            public enum Item
            {
                SelectedIndex,
                BulletSampleType,
                Color,
                Size,
            }
        }
    }
}
