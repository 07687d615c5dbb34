// Stand-in for the vendor framework's HncParameterType: ids it exchanges with the engine as ints.
public static class HncParameterType
{
    public const int VT_FLOAT = 1;
    public const int VT_UINT = 2;
}
