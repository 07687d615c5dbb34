/*
 * Keeps a title-bar button showing the signed-in account. On update, the caption becomes the
 * account name in a dark grey font when the proxy finds a session for the drive URL. Otherwise the
 * caption becomes the localized sign-in string. Visibility is decided separately in OnVisible from
 * a framework check. The proxy is created on first use and reused for later updates.
 */
using System.Text;
using System.Windows;
using System.Windows.Media;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hsl.Updater;
using HslAppModule;
using HncOfficeModule;

namespace Hsl.Updater.Frame
{
    class HncSpaceTitlebarButtonUpdater : HslUpdater
    {
        HncOfficeModule.NetfficeUtilProxy netfficeUtilProxy = null;

        /// <summary>
        /// Lazy accessor: the first read creates the proxy and later reads return that same
        /// instance.
        /// </summary>
        HncOfficeModule.NetfficeUtilProxy NetfficeUtilProxy
        {
            get
            {
                if (netfficeUtilProxy == null)
                {
                    netfficeUtilProxy = new HncOfficeModule.NetfficeUtilProxy();
                }
                return netfficeUtilProxy;
            }
        }

        #region 기본 함수
        public override void Update(Widget widget, int flag)
        {
            base.Update(widget, flag);

            if( widget == null )
                return;

            Button pButton = widget as Button;

            if (NetfficeUtilProxy.FindSessionByNetfficeDriveUrl())
            {
                pButton.Caption = NetfficeUtilProxy.GetAccountName();
                // RGB 51, 51, 51 is a dark grey.
                pButton.FontColor = Color.FromRgb(51, 51, 51);
            }
            else
            {
                pButton.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_SignIn", false);
            }
        }

        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            // Both branches assign Visibility, so each call follows the current check rather than
            // keeping an earlier state.
            if (Hnc.Office.Util.NetfficeUtil.IsVisibleDramezaSpace(widget.Engine.Framework) == false)
            {
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Invisible;
            }
            else
            {
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
            }
        }
        #endregion
    }
}
