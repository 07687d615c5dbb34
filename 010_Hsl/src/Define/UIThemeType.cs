namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class UIThemeType
    {
        public const int UI_THEME_TYPE_USER = 1;
    }
}
