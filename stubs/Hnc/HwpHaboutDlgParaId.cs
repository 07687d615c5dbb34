// Stand-in for the vendor framework's HwpHaboutDlgParaId: ids it exchanges with the engine as ints.
public static class HwpHaboutDlgParaId
{
    public const int CAPTION = 1;
    public const int COPYRIGHT = 2;
    public const int PRODUCT = 3;
    public const int WEBSITE = 4;
}
