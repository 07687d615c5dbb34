namespace Hsl.Define
{
    /// <summary>
    /// Attribute set ids of the slide background.
    /// </summary>
    public static class HslBackgroundDef
    {
        public const int ATTR_PARAM_BACKGROUND_FILL = 0x7500;
    }
}
