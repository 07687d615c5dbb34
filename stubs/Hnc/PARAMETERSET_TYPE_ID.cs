// Stand-in for the vendor framework's PARAMETERSET_TYPE_ID: ids it exchanges with the engine as ints.
public static class PARAMETERSET_TYPE_ID
{
    public const int _DocThemeFile_ = 1;
    public const int _HTEXTEDIT_ControlParam_ = 2;
}
