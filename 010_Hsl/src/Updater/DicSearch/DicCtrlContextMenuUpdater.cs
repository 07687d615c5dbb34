using Talretec.Office.Controls.Native;

namespace Hsl.Updater.DicSearch
{
    using Talretec.Controls.Widgets;
    using Talretec.Controls.Views;
    using Talretec.Office.Controls.Widgets;

    /// <summary>
    /// These statics are shared by all subclasses and hold the latest menu and view states.
    /// </summary>
    class DicCtrlContextMenuUpdater : HslUpdater
    {
        protected static DicCtrlViewStyle enableStyle;
        protected static DicCtrlViewStyle checkStyle;
        protected static ContextMenu contextMenu;
    }
}
