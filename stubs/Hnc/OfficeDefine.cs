// Stand-in for the vendor framework's OfficeDefine: ids it exchanges with the engine as ints.
public static class OfficeDefine
{
    public const int HwpHaboutDlgParaSet = 5;
}
