/*
 * Wires a dictionary result control to a static context-menu handler and gives it a default view
 * state. Each update detaches and then reattaches the handler, so repeated updates leave a single
 * subscription. A control whose check state is none gets the first-column, explanation-row and
 * pronunciation-row view.
 */
using Hnc.Office.Controls.Widgets;
using System;
namespace Hsl.Updater.DicSearch
{
    using Hnc.Controls.Widgets;
    using System;

    class SearchResultUpdater : DicCtrlContextMenuUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (null == widget)
            {
                return;
            }

            if (!(widget is DicCtrl))
            {
                return;
            }

            DicCtrl dicCtrl = widget as DicCtrl;
            if (null == dicCtrl)
            {
                return;
            }

            //禁止可以点击时,右键单击无菜单项问题
            // The handler is static, so this removes the one an earlier updater instance added.
            dicCtrl.ExecuteContextMenu -= dicCtrl_ExecuteContextMenu;
            dicCtrl.ExecuteContextMenu += dicCtrl_ExecuteContextMenu;

            if (DicCtrlViewState.DIC_VIEW_STATE_NONE == dicCtrl.DicManager.GetCheckState())
            {
                dicCtrl.DicManager.SetCheckState((DicCtrlViewStyle)(DicCtrlViewState.DIC_VIEW_STATE_COL_FIRST
                                                                    | DicCtrlViewState.DIC_VIEW_STATE_ROW_EXPLAIN
                                                                    | DicCtrlViewState.DIC_VIEW_STATE_ROW_PRONUN));
            }
        }

        static void dicCtrl_ExecuteContextMenu(object sender, System.EventArgs e)
        {
            DicCtrl dicCtrlSDR = sender as DicCtrl;
            if (null == dicCtrlSDR)
            {
                return;
            }

            // Unsubscribing here means the menu opens once per attachment; the next OnUpdate
            // attaches the handler again.
            dicCtrlSDR.ExecuteContextMenu -= dicCtrl_ExecuteContextMenu;

            Widget widget = sender as Widget;
            if (null == widget)
            {
                return;
            }

            contextMenu = HslApp.ContextMenuManager.Load(HslDicSearch.HslDicSearchCtrlID.ContextMenu_IDC_DicCtrlMenu, false);
            if (null == contextMenu)
            {
                return;
            }

            // The control's enable and check styles are copied into the shared static fields just
            // before the menu opens on that control.
            enableStyle = (DicCtrlViewStyle)(dicCtrlSDR.DicManager.GetEnableState());
            checkStyle = (DicCtrlViewStyle)(dicCtrlSDR.DicManager.GetCheckState());

            HslApp.ContextMenuManager.Open(contextMenu, widget, widget);
        }
    }
}
