namespace Hsl.Controls.Widget
{
    /// <summary>
    /// The toggle on a timeline row that opens the row's menu; it stays checked while the menu is open.
    /// </summary>
    public class HslTimeLineContextButtonImpl : System.Windows.Controls.Primitives.ToggleButton
    {
    }
}
