// Stand-in for the vendor framework's HNCMSGRESULT: ids it exchanges with the engine as ints.
public static class HNCMSGRESULT
{
    public const int HNC_IDCANCEL = 1;
}
