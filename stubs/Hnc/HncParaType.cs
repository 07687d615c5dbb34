// Stand-in for the vendor framework's HncParaType: ids it exchanges with the engine as ints.
public static class HncParaType
{
    public const int hnc_bool = 1;
    public const int hnc_int = 2;
    public const int hnc_showwindow = 3;
    public const int hnc_uint = 4;
}
