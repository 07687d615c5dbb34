/*
 * Enables a Linear panel only when the search-result dictionary control in the current frame's
 * workspace has a dictionary list. If that control cannot be found, the panel's state is left
 * unchanged.
 */
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls.Widgets;

namespace Hsl.Updater.DicSearch
{
    class SearchDicWSLinearUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Linear))
            {
                return;
            }

            Linear panel = widget as Linear;
            if (panel == null)
            {
                return;
            }

            DicCtrl dicCtrl = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find(HslDicSearch.HslDicSearchCtrlID.IDC_DICCTRL_SearchResult, true) as DicCtrl;
            if (dicCtrl == null)
            {
                return;
            }

            bool bEnable = true;
            // A null list disables the panel, but an empty non-null list still enables it.
            if (null == dicCtrl.DicManager.GetDicList())
            {
                bEnable = false;
            }

            panel.IsEnabled = bEnable;
        }
    }
}
