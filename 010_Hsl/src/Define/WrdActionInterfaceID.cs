namespace Hsl
{
    /// <summary>
    /// Slide-show action ids that the remote control runs through the frame (pointer, pen, page moves).
    /// </summary>
    public enum WrdActionInterfaceID
    {
        ACTIONID_START_ALWAYS_INVALUDATION = 0xe000,
        ACTIONID_SELECT_ALLPAGES_PREV,
        ACTIONID_SELECT_ALLPAGES_NEXT,
        ACTIONID_EXIT_SCREEN_SHOW,
        ACTIONID_SHOW_POINTER_ARROW,
        ACTIONID_SHOW_POINTER_VISIBLE,
        ACTIONID_SHOW_POINTER_LASER,
        ACTIONID_SHOW_POINTER_ERACER,
        ACTIONID_DEL_SHOW_DRAW_ALL,
        ACTIONID_DRAW_PEN_NORMAL_LINE,
        ACTIONID_DRAW_PEN_WIDE_LINE,
        ACTIONID_DRAW_PEN_HIGHLIGHTER,
        ACTIONID_DRAW_PEN_WIDE_HIGHLIGHTER,
        ACTIONID_DRAW_PEN_COLOR,
    }
}
