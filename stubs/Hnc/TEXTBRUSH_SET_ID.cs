// Stand-in for the vendor framework's TEXTBRUSH_SET_ID: ids it exchanges with the engine as ints.
public static class TEXTBRUSH_SET_ID
{
    public const int SetColor = 1;
}
