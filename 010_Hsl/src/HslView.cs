using Hsl.Updater;

namespace Hsl
{
    /// <summary>
    /// Update-pass flags as the panes read them: the page's data changed (another page, an edit of
    /// the page or a new document), or only its display (edit state or the pane itself).
    /// </summary>
    public static class HslView
    {
        public const int UpdateFlag_Data = HslUpdaterFlag.ChangeWorkingPage | HslUpdaterFlag.ModifyWorkingPage | HslUpdaterFlag.ChangeDocument;
        public const int UpdateFlag_Display = HslUpdaterFlag.ChangeEditState | HslUpdaterFlag.Workspace;
    }
}
