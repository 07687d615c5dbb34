namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Icon group of an animation item's button in the animation pane.
    /// </summary>
    public enum ButtonIconType
    {
        Arrow,
        Smile,
        Element,
    }
}
