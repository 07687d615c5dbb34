namespace Hsl.Controls.Widget
{
    /// <summary> Kinds of user tab stops, as the engine numbers them. </summary>
    public enum UserTabType
    {
        None,
        Left,
        Center,
        Right,
        Decimal,
        NoTab = None,
        LeftTab = Left,
        CenterTab = Center,
        RightTab = Right,
        DecimalTab = Decimal,
    }
}
