/*
 * Enables the copy item in the dictionary control's context menu only while the search-result
 * control has a non-empty text selection.
 */
using System.Windows;
using System.Windows.Documents;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Updater;

namespace Hsl.Updater.DicSearch
{
	class DicCtrlCopyUpdater : DicCtrlContextMenuUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
            // The control is looked up by name in the current frame's workspace on every update.
            object findDic = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find("IDC_DICCTRL_SearchResult", true);
            DicCtrl dicCtrl = findDic as DicCtrl;
            // If no DicCtrl is found, the method returns and the copy item keeps its previous
            // enabled state.
            if (dicCtrl == null)
            {
                return;
            }
            TextSelection selection = dicCtrl.Selection;
            contextMenu.EnableMenuItem("IDC_DicCtrlCopy", !selection.IsEmpty);
		}
	}
}
