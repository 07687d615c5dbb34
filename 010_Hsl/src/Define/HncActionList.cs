namespace Hsl
{
    /// <summary>
    /// Show actions that take a parameter set (go to a page, pen brush).
    /// </summary>
    public enum HncActionList
    {
        ACTIONID_SHOW_PAGE = 0xe100,
        ACTIONID_DRAW_PEN_PENBRUSH,
    }
}
