// Stand-in for the vendor framework's HNC_WORDPROC_DEF: ids it exchanges with the engine as ints.
public static class HNC_WORDPROC_DEF
{
    public const int BULLETPARAM_SET_ID = 1;
    public const int BULLETPARAM_SET_ID_COLOR = 2;
    public static class _CHAR_FORMAT_
    {
        public const int Typeface = 1;
    }
    public const int bulletCodeParam = 3;
    public const int bulletColorParam = 4;
    public const int bulletIndentParam = 5;
    public const int bulletParam = 6;
    public const int bulletScaleParam = 7;
    public const int bulletTypfaceParam = 8;
}
