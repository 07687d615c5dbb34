/*
 * Decides, for each edit-related UI widget, whether it is enabled, whether it is shown, and what
 * it contains, using the active frame from HslApp.Instance.Current. DoVerbOleUpdater replaces the
 * whole Update pass. It sets the enabled state from OnIsEnabled and lets OnVisible tie visibility
 * to that state. Only when the widget is enabled does it call OnUpdate, which rebuilds a menu
 * item's children from a native menu handle supplied by the frame's UI helper.
 * CommunicatorWorkspaceUpdater hides its widget and a sibling view under certain framework
 * options. SmartSearchPenUpdater enables only while the frame's marker reports a text selection,
 * and the remaining classes add nothing to HslUpdater.
 */
using System;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hsl.Util;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class DoVerbOleUpdater : HslUpdater
    internal class DoVerbOleUpdater : HslUpdater
    {
        #region function public override void Update(Hnc.Controls.Widgets.Widget widget, int flag)
        /// <summary>
        /// Runs the enabled, visible and content steps itself. IsEnabled is assigned before
        /// OnVisible because OnVisible reads widget.IsEnabled to choose Visible or Gone. A disabled
        /// widget therefore ends up Gone and returns before OnUpdate, so its menu is not rebuilt.
        /// </summary>
        public override void Update(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (!OnIsEnabled())
            {
                if (widget != null)
                {
                    widget.IsEnabled = false;
                }

                OnVisible(widget);
                return;
            }

            if (widget != null)
            {
                widget.IsEnabled = true;
            }

            OnVisible(widget);
            OnUpdate(widget, flag);
        }
        #endregion function public override void Update(Hnc.Controls.Widgets.Widget widget, int flag)

        #region function protected override bool OnIsEnabled()
        /// <summary>
        /// Requires the base check and an active frame first. When ActionId is -1 the frame is not
        /// consulted and the item counts as enabled; for any other ActionId the frame decides
        /// through IsEnabledAction with a fixed id.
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

            if (this.ActionId == -1)
            {
                return true;
            }
            else
            {
                return app.IsEnabledAction(53600, true);
            }
        }
        #endregion function protected override bool OnIsEnabled()

        #region function protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        /// <summary>
        /// Visibility follows the enabled flag exactly, so a disabled item is always removed from
        /// layout (Gone) rather than shown greyed out.
        /// </summary>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget.IsEnabled)
            {
                widget.Visibility = AttrType.Visibility.Visible;
            }
            else
            {
                widget.Visibility = AttrType.Visibility.Gone;
            }
        }
        #endregion function protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)

        #region function protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            // Only menu items are rebuilt; any other widget type returns with nothing changed.
            Hnc.Controls.Widgets.MenuItemBase menuItem = widget as Hnc.Controls.Widgets.MenuItemBase;
            if (menuItem == null)
            {
                return;
            }

            // CommandRef is cleared before the frame, helper and handle checks, so the item loses
            // its command reference even when one of those checks returns early.
            menuItem.CommandRef = null;
            HslFrame app = HslApp.Instance.Current;
            if (app == null)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = app.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            // 서버에서 OLE 관련한 메뉴 정보를 가져옴
            IntPtr nMenu = uiHelper.GetOleUIAddVerbMenu();
            // A zero handle returns before Clear, so the item keeps whatever children it had from
            // an earlier update.
            if (nMenu == IntPtr.Zero)
            {
                return;
            }

            // The old children are removed, then filled from the native menu. The handle is
            // destroyed right after the copy, whether or not the copy succeeded, and must not be
            // used after this point.
            menuItem.Clear();
            bool bResult = Hsl.Util.HslMenuHelper.ReplaceMenu(HslApp.ControlEngine, menuItem, nMenu);
            Hsl.Util.HslMenuHelper.DestroyHMenu(nMenu);

            // A failed copy leaves the item already cleared, so it is hidden instead of being
            // shown empty.
            if (bResult == false)
            {
                widget.Visibility = AttrType.Visibility.Gone;
                return;
            }
        }
        #endregion function protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
    }
    #endregion class DoVerbOleUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class CommunicatorWorkspaceUpdater : HslUpdater
    internal class CommunicatorWorkspaceUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// Either the DisableOnlineService or the TFOffice option hides the workspace; only with
        /// both absent is it visible.
        /// </summary>
        public bool IsVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget.Engine.Framework.IsOption("DisableOnlineService") == true
                || widget.Engine.Framework.IsOption("TFOffice") == true)
            {
                return false;
            }
            return true;
        }

        #region function protected override void OnVisible(Widget widget)
        protected override void OnVisible(Widget widget)
        {
            // The base visibility is computed first and then always overwritten by the option test
            // below.
            base.OnVisible(widget);

            if (IsVisible(widget) == false)
            {
                widget.Visibility = AttrType.Visibility.Gone;

                // When the workspace is hidden, the IDC_OnlineService sibling under the same
                // parent is hidden with it. The visible branch does not touch that sibling, so it
                // keeps whatever state earlier code gave it.
                IView onlineServiceView = widget.Parent.Find("IDC_OnlineService", false);
                if (onlineServiceView != null)
                {
                    onlineServiceView.Visibility = AttrType.Visibility.Gone;
                }

                return;
            }
            else
            {
                widget.Visibility = AttrType.Visibility.Visible;
            }
        }
        #endregion function protected override void OnVisible(Widget widget)
    }
    #endregion class CommunicatorWorkspaceUpdater : HslUpdater


    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class PlugInWorkspaceUpdater : HslUpdater
    internal class PlugInWorkspaceUpdater : HslUpdater
    {
    }
    #endregion class PlugInWorkspaceUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class StartSmartSearchPenUpdater : HslUpdater
    internal class StartSmartSearchPenUpdater : HslUpdater
    {
    }
    #endregion class StartSmartSearchPenUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class SmartSearchPenUpdater : HslUpdater
    internal class SmartSearchPenUpdater : HslUpdater
    {
        #region function protected override bool OnIsEnabled()
        /// <summary>
        /// Does not call the base check. Enabled only when an active frame exists, it has a marker,
        /// and the marker reports selected text; any missing piece gives false.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            HslFrame app = HslApp.Instance.Current;
            if (app == null)
            {
                return false;
            }

            HslAppModule.HslMarker marker = app.GetMarker();
            if (marker == null)
            {
                return false;
            }

            if (marker.IsSelectionText() == false)
            {
                return false;
            }

            return true;
        }
        #endregion function protected override bool OnIsEnabled()

    }
    #endregion class SmartSearchPenUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class CancelSearchPenUpdater : HslUpdater
    internal class CancelSearchPenUpdater : HslUpdater
    {
    }
    #endregion class CancelSearchPenUpdater : HslUpdater
}
