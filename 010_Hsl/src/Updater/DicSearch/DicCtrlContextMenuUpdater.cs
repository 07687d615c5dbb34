
/*
 * Holds static state shared by dictionary control updaters: a context menu plus enable and check
 * view styles, filled when SearchResultUpdater opens the menu.
 */
namespace Hsl.Updater.DicSearch
{
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Views;
    using Hnc.Office.Controls.Widgets;

    class DicCtrlContextMenuUpdater : HslUpdater
    {
        protected static DicCtrlViewStyle enableStyle;
        protected static DicCtrlViewStyle checkStyle;
        protected static ContextMenu contextMenu;
    }
}
