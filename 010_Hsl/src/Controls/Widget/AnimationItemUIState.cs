namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Where a row sits in a group of animations that start together, for drawing the group's frame.
    /// </summary>
    public enum AnimationItemUIState
    {
        None,
        Top,
        Middle,
        ExtendedBottom,
    }
}
