/*
 * Defines three theme list updaters that differ in which theme type they list and in how they
 * report group and selection. Each one empties its list and removes its context-menu handler when
 * the list is not registered with the update widget manager under its own control type. The
 * current list reports the selected current-theme index, and the user list is group 1. The
 * built-in list is group 2 when current-list themes exist and group 1 otherwise.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;
using Hsl;
using Hsl.Define;
using HslAppModule;
using Hsl.Controls;
using Hsl.Controls.Widget;

namespace Hsl.Updater.Format
{
    //======================================================================
    // 现用的主题列表的更新器：
    //======================================================================
    internal class ThemeCurrentListUpdater : ThemeListBaseUpdater
    {
        //------------------------------------------------------------
        // GetThemeType: 将主题按类型分类，是主题的类型(Hsl.Define.HslDef.ThemeType)。
        //------------------------------------------------------------
        protected override HslDef.ThemeType GetThemeType()
        {
            return HslDef.ThemeType.CurrentTheme;
        }

        //------------------------------------------------------------
        // OnCheckItemCount: 判断控件是否包含项目数。
        //------------------------------------------------------------
        protected override void OnCheckItemCount(List list)
        {
            // An unregistered list loses both its items and its context-menu handler; a registered
            // list is left as it is.
            if (!HslUpdateWidgetManager.Instance.IsContainCtrl(list, HslUpdateWidgetManager.CtrlType.CurrentTheme))
            {
                list.RemoveAll();
                RemoveContextMenuHandler(list);
            }
        }

        #region"获取列表的状态"

        //------------------------------------------------------------
        // OnGetSelectedIndex: 在给定分组、给定列表中，获取指定主题项目的下标。
        //                     通常用于列表模式下。
        //          (以下为重载函数。)
        //------------------------------------------------------------
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return -1;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return -1;

            // The helper is asked with false. -1 is returned when there is no frame or no helper.
            return uihelper.GetCurrentThemeIndex(false);
        }

        #endregion
    }

    //======================================================================
    // 自定义的主题列表的更新器：
    //======================================================================
    internal class ThemeUserListUpdater : ThemeListBaseUpdater
    {
        //------------------------------------------------------------
        // GetThemeType: 将主题按类型分类，是主题的类型(Hsl.Define.HslDef.ThemeType)。
        //------------------------------------------------------------
        protected override HslDef.ThemeType GetThemeType()
        {
            return HslDef.ThemeType.UserTheme;
        }

        //------------------------------------------------------------
        // OnCheckItemCount: 判断控件是否包含项目数。
        //------------------------------------------------------------
        protected override void OnCheckItemCount(List list)
        {
            if (!HslUpdateWidgetManager.Instance.IsContainCtrl(list, HslUpdateWidgetManager.CtrlType.UserTheme))
            {
                list.RemoveAll();
                RemoveContextMenuHandler(list);
            }
        }

        #region "获取列表的状态"

        //------------------------------------------------------------
        // OnGetGroupIndex: 返回分组的索引。
        //                  通常用于对话框模式下，实现有分组的列表。
        //             (以下为重载函数。)
        //------------------------------------------------------------
        protected override int OnGetGroupIndex(string id)
        {
            // The user list always reports group 1, whatever the id.
            return 1;
        }
        
        #endregion
    }

    //======================================================================
    // 内嵌的主题列表的更新器：
    //======================================================================
    internal class ThemeDefaultListUpdater : ThemeListBaseUpdater
    {
        //------------------------------------------------------------
        // GetThemeType: 将主题按类型分类，是主题的类型(Hsl.Define.HslDef.ThemeType)。
        //------------------------------------------------------------
        protected override HslDef.ThemeType GetThemeType()
        {
            return HslDef.ThemeType.DefaultTheme;
        }

        //------------------------------------------------------------
        // OnCheckItemCount: 判断控件是否包含项目数。
        //------------------------------------------------------------
        protected override void OnCheckItemCount(List list)
        {
            // The built-in list is checked against the DefalutTheme control type.
            if (!HslUpdateWidgetManager.Instance.IsContainCtrl(list, HslUpdateWidgetManager.CtrlType.DefalutTheme))
            {
                list.RemoveAll();
                RemoveContextMenuHandler(list);
            }
        }
        
        #region "获取列表的状态"

        //------------------------------------------------------------
        // OnGetGroupIndex: 返回分组的索引。
        //                  通常用于对话框模式下，实现有分组的列表。
        //             (以下为重载函数。)
        //------------------------------------------------------------
        protected override int OnGetGroupIndex(string id)
        {
            // With no frame or helper, the built-in list falls back to group 1.
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return 1;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return 1;

            // The built-in group comes after the current-theme group when that group has themes.
            // For example, 3 current themes give group 2, and none give group 1.
            int count = uihelper.GetThemeCount((int)HslDef.SourceFolderType.CurrentList);
            if (count > 0)
                return 2;
            else
                return 1;
        }

        #endregion
    }
}
