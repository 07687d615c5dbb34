// Stand-in for the vendor framework's HNCMSGTYPE: ids it exchanges with the engine as ints.
public static class HNCMSGTYPE
{
    public const int HNC_MSG_RETRYCANCEL = 1;
}
