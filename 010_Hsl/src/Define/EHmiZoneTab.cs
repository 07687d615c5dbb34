namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class EHmiZoneTab
    {
        public static class SettingFillTab
        {
            public const int taFillGradient = 1;
            public const int taFillMaterial = 2;
            public const int taFillPicture = 3;
        }
    }
}
