// Stand-in for the vendor framework's HncReservedParameterSetId: ids it exchanges with the engine as ints.
public static class HncReservedParameterSetId
{
    public const int LINEATTR_INKPEN = 1;
    public const int VIEW_ZOOM = 2;
}
