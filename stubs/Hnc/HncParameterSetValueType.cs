// Stand-in for the vendor framework's HncParameterSetValueType: ids it exchanges with the engine as ints.
public static class HncParameterSetValueType
{
    public const int HNC_SPST_UINT32 = 1;
}
