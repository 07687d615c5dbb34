// Stand-in for the vendor framework's HncReservedActionId: ids it exchanges with the engine as ints.
public static class HncReservedActionId
{
    public const int LINEATTR_MODIFY_INKPEN = 1;
    public const int VIEW_ZOOM_CUSTOMIZE = 2;
}
