namespace Hsl
{
    /// <summary>
    /// Ids of the dictionary pane's controls and menu, as the UX XML names them.
    /// </summary>
    public static class HslDicSearch
    {
        public static class HslDicSearchCtrlID
        {
            public const string ContextMenu_IDC_DicCtrlMenu = "ContextMenu_IDC_DicCtrlMenu";
            public const string IDC_DICCTRL_SearchResult = "IDC_DICCTRL_SearchResult";
        }
    }
}
