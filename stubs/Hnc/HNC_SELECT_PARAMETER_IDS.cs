// Stand-in for the vendor framework's HNC_SELECT_PARAMETER_IDS: ids it exchanges with the engine as ints.
public static class HNC_SELECT_PARAMETER_IDS
{
    public const int SelectSetId = 1;
    public const int TRUE_NUMBER_INPUT_TYPE_ID = 2;
    public const int TextBoxDirectionType = 3;
    public const int TextBoxMarginBottomType = 4;
    public const int TextBoxMarginLeftType = 5;
    public const int TextBoxMarginRightType = 6;
    public const int TextBoxMarginTopType = 7;
}
