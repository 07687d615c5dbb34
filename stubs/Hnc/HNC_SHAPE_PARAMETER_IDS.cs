// Stand-in for the vendor framework's HNC_SHAPE_PARAMETER_IDS: ids it exchanges with the engine as ints.
public static class HNC_SHAPE_PARAMETER_IDS
{
    public const int NewOfficeThemeNameinUI = 1;
}
