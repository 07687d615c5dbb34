// Stand-in for the vendor framework's ScType: ids it exchanges with the engine as ints.
public static class ScType
{
    public const int SC_TYPE_BOOLEAN = 1;
    public const int SC_TYPE_INT = 2;
}
