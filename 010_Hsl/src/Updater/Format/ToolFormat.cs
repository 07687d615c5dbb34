/*
 * Keeps theme-related format widgets in step with the frame's theme state. ThemeButtonUpdater
 * enables a button only when the frame approves a fixed action. ThemeLinearUpdater asks the UI
 * helper to reload themes and, depending on what the reload reports, clears the theme lists
 * registered with HslUpdateWidgetManager. It also shows the user theme expander only while user
 * themes exist. ThemeListBaseUpdater is the base for those lists: it registers each list with the
 * manager under its theme type, takes the item count from the helper, and on right click stores
 * the clicked index and group in the manager before opening a context menu chosen by slide type.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls.AttrType;
using Hsl.Define;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl.Updater.Format
{
    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class ThemeButtonUpdater : HslUpdater
    /// <summary>    
    /// 2009.11.05 수정. 적용마스터 버튼의 활성화를 조절함.
    /// </summary>
    internal class ThemeButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Enabled only when the base check passes, an active frame exists, and that frame approves
        /// a fixed action id.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame app = HslApp.Instance.Current;
            if (app == null)
            {
                return false;
            }

            return app.IsEnabledAction(33974, true);
        }
    }
    #endregion class ThemeButtonUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class ThemeLinearUpdater : HslUpdater
    internal class ThemeLinearUpdater : HslOwnerDrawUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            // Each missing piece (non-Linear widget, no frame, no UI helper) returns before
            // anything is reloaded or cleared.
            if (widget == null) { return; }

            Linear linear = widget as Linear;
            if (linear == null) { return; }

            HslFrame app = HslApp.Instance.Current;
            if (app == null) { return; }

            HslAppModule.HslUIHelper helper = app.GetUIHelper();
            if (helper == null) { return; }
            bool result = false;
            // When ReloadTheme returns true, the current and user theme lists registered with the
            // manager are cleared. The flag passed by ref separately controls clearing the default
            // theme list, so either, both or neither may happen.
            if (helper.ReloadTheme(ref result) == true)
            {
                HslUpdateWidgetManager.Instance.ClearCtrl(HslUpdateWidgetManager.CtrlType.CurrentTheme);
                HslUpdateWidgetManager.Instance.ClearCtrl(HslUpdateWidgetManager.CtrlType.UserTheme);
            }

            if(result == true)
            {
                HslUpdateWidgetManager.Instance.ClearCtrl(HslUpdateWidgetManager.CtrlType.DefalutTheme);
            }

            // The user group stays Gone unless the helper reports more than zero themes for the
            // type queried below.
            Hnc.Controls.AttrType.Visibility userVisibility = Hnc.Controls.AttrType.Visibility.Gone;

            // 2009.11.05 수정. 사용자 정보에 따라 표시 여부 조정한다.
            int count = helper.GetThemeCount(0x02);
            if (count > 0)
            {
                userVisibility = Hnc.Controls.AttrType.Visibility.Visible;
            }


            Expander userExpander = linear.Find("IDC_UserThemeGroupExpander", true) as Expander;
            if (userExpander != null)
            {
                userExpander.Visibility = userVisibility;
                // A hidden user expander also has its child list emptied, so it holds no items
                // while no user themes exist.
                if (userVisibility != AttrType.Visibility.Visible)
                {
                    List currentList = userExpander.Child as List;
                    if (currentList != null)
                    {
                        currentList.RemoveAll();
                    }
                }
            }

        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }
    #endregion class ThemeLinearUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region abstract class ThemeListBaseUpdater : HslUpdater
    internal abstract class ThemeListBaseUpdater : HslListOwnerDrawUpdater
    {
        /// <summary>
        /// Each subclass names the theme list it fills. The value chooses the manager category at
        /// registration and, cast to int, is the type passed to the helper's count query.
        /// </summary>
        protected abstract Hsl.Define.HslDef.ThemeType GetThemeType();

        public ThemeListBaseUpdater()
        {
            // Every item image in these lists is sized 100 by 56.
            this.ImageWidth = 100;
            this.ImageHeight = 56;
        }

        protected override void OnInitList(List list)
        {
            base.OnInitList(list);
            
            // 테마리스트에 우 클릭 하였을 때의 이벤트를 연결
            list.ExecuteContextMenu += list_ExecuteContextMenu;

            // The list is registered under the manager category matching its theme type, which is
            // what lets ThemeLinearUpdater clear it after a reload. Any other theme type is left
            // unregistered. The context-menu handler subscribed above is removed again by
            // RemoveContextMenuHandler.
            switch (GetThemeType())
            {
                case Hsl.Define.HslDef.ThemeType.CurrentTheme:
                    HslUpdateWidgetManager.Instance.AddCtrl(list, HslUpdateWidgetManager.CtrlType.CurrentTheme);
                    break;
                case Hsl.Define.HslDef.ThemeType.UserTheme:
                    HslUpdateWidgetManager.Instance.AddCtrl(list, HslUpdateWidgetManager.CtrlType.UserTheme);
                    break;
                case Hsl.Define.HslDef.ThemeType.DefaultTheme:
                    HslUpdateWidgetManager.Instance.AddCtrl(list, HslUpdateWidgetManager.CtrlType.DefalutTheme);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// With no frame or no UI helper the count is 0, which yields an empty list.
        /// </summary>
        protected override int OnGetItemCount(string id)
        {
            HslFrame app = HslApp.Instance.Current;
            if (app == null)
            {
                return 0;
            }

            HslAppModule.HslUIHelper helper = app.GetUIHelper();
            if (helper == null)
            {
                return 0;
            }

            return helper.GetThemeCount((int)GetThemeType());
        }

        /// <summary>
        /// All items are placed in group 0.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            return 0;
        }

        /// <summary>
        /// Returns -1 so that no item is preselected.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }

        protected override bool IsCheckVisibleWidget()
        {
            return false;
        }


        /// <summary>
        /// 테마리스트의 우 마우스버튼 이벤트를 제거합니다.
        /// </summary>
        /// <param name="list">제거하려는 리스트</param>
        protected void RemoveContextMenuHandler(List list)
        {
            if (list != null)
            {
                list.ExecuteContextMenu -= list_ExecuteContextMenu;
            }
        }

        /// <summary>
        /// 테마리스트에서 우 클릭 하였을 때 메뉴를 보여줍니다.
        /// </summary>
        /// <param name="sender">이벤트 전달자</param>
        /// <param name="e">이벤트 인수</param>
        private void list_ExecuteContextMenu(object sender, EventArgs e)
        {
            // A missing frame, marker or UI helper, or a sender that is not a List, ends the
            // handler without opening a menu.
            Widget widget = sender as Widget;
            HslFrame app = HslApp.Instance.Current;
            if (app == null)
            {
                return;
            }

            HslAppModule.HslMarker marker = app.GetMarker();
            if (marker == null)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = app.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            List list = widget as List;
            if (list == null)
            {
                return;
            }

            // 선택된 테마 ItemIndex를 HslUpdateWidgetManager에 저장
            HslUpdateWidgetManager.Instance.ThemeItemIndex = list.ExecuteIndex;

            // The group is 0 for any other list, such as the current theme list, and 1 for the
            // user list. For the default list it is 1, or 2 when the theme manager reports user
            // themes; for example, a default list with 3 user themes gives 2, and with none gives
            // 1.
            int groupType = 0;
            if (list.Id == "IDC_UserThemeGroup")
            {
                groupType = 1;
            }
            else if (list.Id == "IDC_DefaultThemeGroup")
            {
                groupType = 1;
                HslAppModule.HslThemeManagerProxy helper = marker.GetThemeManager();
                if (helper != null && helper.GetThemeCount(HslAppModule.ThemeType.UserTheme) > 0)
                {
                    groupType = 2;
                }
            }

            // 선택된 테마 타입을 HslUpdateWidgetManager에 저장
            HslUpdateWidgetManager.Instance.ThemeGroupIndex = groupType;

            string contextID;

            // The menu id depends on the work page's slide type, on whether this is the current
            // theme list, and on whether there is more than one slide master. For example, a slide
            // page, the user list and 2 masters give IDC_ThemeMasterPageMasterDefaultMenu.
            HslDef.HslSlideType slideType = app.GetWorkPageSlideType();

            switch(slideType)
            {
                case HslDef.HslSlideType.HslSlidePage:
                    if (list.Id != "IDC_CurrentThemeGroup")
                    {
                        if (app.GetSlideMasterCount() > 1)
                        {
                            contextID = "IDC_ThemeMasterPageMasterDefaultMenu";
                        }
                        else
                        {
                            contextID = "IDC_ThemeMasterPageDefaultMenu";
                        }
                    }
                    else if (app.GetSlideMasterCount() > 1)
                    {
                        contextID = "IDC_ThemeMasterPageMenu";
                    }
                    else
                    {
                        contextID = "IDC_ThemePageMenu";
                    }
                    break;
                case HslDef.HslSlideType.HslSlideLayout:
                case HslDef.HslSlideType.HslSlideMaster:
                    contextID = "IDC_ThemeMasterLayout";
                    break;

                // 그 밖의 슬라이드에서는 아무런 정보도 보여주지 않는다.
                default:
                    // Other slide types return here, after the clicked index and group have
                    // already been stored in the manager.
                    return;
            }


            // For the user list, the menu is loaded by id and given an extra entry for the
            // RemoveTheme command, but only when the IDS_Remove string is non-empty. It is then
            // opened with the widget as both arguments.
            if (list.Id == "IDC_UserThemeGroup")
            {
                // 우클릭시 컨텍스트 메뉴에 삭제 명령 추가
                string buildingBlockRemove = HslApp.StringManager.GetString("IDS_Remove", false);
                Hnc.Controls.Views.ContextMenu menu = HslApp.ContextMenuManager.Load(contextID, false);
                if (string.IsNullOrEmpty(buildingBlockRemove) == false)
                {
                    menu.Add(buildingBlockRemove, "RemoveTheme", null);
                }
                HslApp.ContextMenuManager.Open(menu, widget,widget);
                return;
            }
            // Every other list opens the chosen menu directly by id, with no extra entry.
            HslApp.ContextMenuManager.Open(contextID, widget, widget, false);
        }
    }
    #endregion class ThemeListBaseUpdater : HslUpdater
}
