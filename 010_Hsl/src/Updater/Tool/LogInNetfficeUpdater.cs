/*
 * Manages a login/logout button for the shared space. Its visibility follows
 * NetfficeUtil.IsVisibleDramezaSpace for the widget's framework. On every update it asks a fresh
 * NetfficeUtilProxy two things: whether a session exists for the drive URL, and whether the custom
 * variant is active. From those answers it picks one of four caption string IDs and one of two
 * menu icons.
 */
using System.Text;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using HslAppModule;
using Hnc.Controls.Manager;
using HncOfficeModule;

using HincOffice = Hnc.Office.Util;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 공용공간에 IMAL_ID로 로그인 및 Logout에 대한 Updater 입니다.
    /// </summary>
    internal class LogInNetfficeUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// 해당 위젯의 보이기 유무를 반환합니다.
        /// </summary>
        /// <param name="widget">위젯</param>
        /// <returns>보이기 유무</returns>
        public bool IsVisible(Widget widget)
        {
            // Visibility depends on this single check; no other option is consulted.
            if (!HincOffice.NetfficeUtil.IsVisibleDramezaSpace(widget.Engine.Framework))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 버튼의 보이기 상태를 결정합니다.
        /// </summary>
        /// <param name="widget">Updater Widget</param>
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

	        // This maps the IsVisible result straight onto Collapsed or Visible, overriding what
	        // base.OnVisible set.
	        if(!IsVisible(widget))
	        {
		        widget.Visibility = BaseDef.Visibility.Collapsed;
	        }
            else
            {
                widget.Visibility = BaseDef.Visibility.Visible;
            }
        }

        /// <summary>
        /// 버튼의 캡션을 결정합니다.
        /// </summary>
        /// <param name="widget">Updater Widget</param>
        /// <param name="flag">업데이트 구분 방법</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            // Widgets that are not a Button are left untouched, so they get neither a caption nor
            // an icon.
            Button button = widget as Button;
            if (button == null)
            {
                return;
            }

            string captionID = string.Empty;

            // A new proxy is created on each update, so login and custom state are read fresh
            // every time instead of being cached.
            NetfficeUtilProxy NetProxy = new NetfficeUtilProxy();
            bool isLogin = NetProxy.FindSessionByNetfficeDriveUrl();
            bool isCustom = NetProxy.IsCustomNetffice();

            // The caption is chosen from two flags. For example, custom and logged in gives
            // IDS_LOGOUT_NETFFICE_EDU, while not custom and logged out gives IDS_LogInNetffice.
            if (isCustom)
            {
                if (isLogin)
                {
                    captionID = "IDS_LOGOUT_NETFFICE_EDU";
                }
                else
                {
                    captionID = "IDS_LOGIN_NETFFICE_EDU";
                }
            }
            else
            {
                if (isLogin)
                {
                    captionID = "IDS_LogOutNetffice";
                }
                else
                {
                    captionID = "IDS_LogInNetffice";
                }
            }

            // The icon depends only on the login state; the custom flag has no effect on it.
            if (isLogin)
            {
                (widget as Button).Image = HslApp.ImageManager.GetImage("sm_logoutnetffice.png", ImageCategory.MenuIcon);
            }
            else
            {
                (widget as Button).Image = HslApp.ImageManager.GetImage("sm_loginnetffice.png", ImageCategory.MenuIcon);
            }

            // 캡션을 설정한다.
            if (!string.IsNullOrEmpty(captionID))
            {
                // Each of the four branches assigns a non-empty ID, so this guard always passes
                // here.
                button.Caption = HslApp.ControlEngine.StringManager.GetString(captionID, false);
            }
        }
    }
}
