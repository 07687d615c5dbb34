// Stand-in for the vendor framework's HTEXT_DEF: ids it exchanges with the engine as ints.
public static class HTEXT_DEF
{
    public static class EX_LINE_TYPE
    {
        public const int EX_LINE_RATIO = 1;
    }
}
