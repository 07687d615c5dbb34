// Stand-in for the vendor framework's PARAMETERSET_ITEM_ID: ids it exchanges with the engine as ints.
public static class PARAMETERSET_ITEM_ID
{
    public const int _DOCSET_THEME_DEFAULT_FILENAME_ = 1;
    public const int _THEME_CREATOR_INFO_ = 2;
    public const int _THEME_FONT_INFO1_ = 3;
    public const int _THEME_FONT_INFO2_ = 4;
    public const int _THEME_FONT_INFO3_ = 5;
    public const int _THEME_FONT_INFO4_ = 6;
    public const int _THEME_FONT_INFO5_ = 7;
    public const int _THEME_FONT_INFO6_ = 8;
    public const int _THEME_FONT_INFO7_ = 9;
}
