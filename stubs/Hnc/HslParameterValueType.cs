// Stand-in for the vendor framework's HslParameterValueType: ids it exchanges with the engine as ints.
public static class HslParameterValueType
{
    public const int HPVT_null = 1;
}
