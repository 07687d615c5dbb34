/*
 * Handles the title-bar space button and three config commands. Without a drive session, the
 * button runs a login flow. It shows a message and stops when a communication is already running,
 * and it stops when the login web-view dialog cannot be used. After a successful login it
 * downloads the server configs if a Configs.zip exists under the current version name. With a
 * session and a config manager, the button opens its context menu instead. The save, load and
 * reset actors each return the result of one HncSpaceConfigUtil call.
 */
namespace Hsl.Actor.Frame
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using HncOfficeModule;
    using Hnc.Office.Dlg;
    using Hnc.Office.Util;

    class HncSpaceTitlebarButtonActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            // Only a Button sender is accepted, because the context menu is placed against its
            // native element.
            Button button = args.Sender as Button;

            if (button == null)
                return false;

            // 네오피스 첫 인증을 먼저 한다.
            var util = new NetfficeUtilProxy();
            if (!util.FindSessionByNetfficeDriveUrl())
            {
                if (CommCtrlManager.Instance.IsCommunicating())
                {
                    CommCtrlManager.Instance.MsgCommunicatingNetfficeLogin();
                    return false;
                }

                if (NetfficeLoginWebViewDlg.IsUsable() == false)
                    return false;

                NetfficeLoginWebViewDlg dlg = new NetfficeLoginWebViewDlg(HslApp.ControlEngine);
                var result = dlg.ShowDialog();
                // A cancelled or failed login falls through to the final return true; only the
                // communication and unusable-dialog checks return false.
                if (result == true)
                {
                    // 인증 성공시 서버에 설정 파일이 있으면 내려받는다.
                    NetfficeUtilProxy util2 = new NetfficeUtilProxy();
                    // The config path contains the version name, so each version looks for its own
                    // Configs.zip.
                    if (util2.IsConfigExist("HncSpaceConfig", "Windows/" + HslApp.ControlEngine.PathManager.VersionName + "/Configs.zip"))
                        HncSpaceConfigUtil.DownloadConfigs(HslApp.ControlEngine);

                    return true;
                }
            }
            else
            {
                if (util.FindSessionByNetfficeDriveUrl() && HncSpaceConfigUtil.HasHncSpaceConfigManager(HslApp.ControlEngine))
                {
                    // 컨텍스트 메뉴를 띄운다.
                    Hnc.Controls.Views.ContextMenu popMenu = HslApp.ControlEngine.ContextMenuManager.Load("IDC_DramezaSpaceTitleBarButtonMenu", true);
                    if (popMenu != null)
                    {
                        // The menu opens below the button, and StaysOpen keeps it from closing on
                        // an outside click.
                        popMenu.PlacementTarget = (System.Windows.UIElement)button.GetNativeImpl();
                        popMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                        popMenu.StaysOpen = true;
                        popMenu.IsOpen = true;
                    }
                }
            }
            return true;
        }
    }

    class HncSpaceSaveConfigActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (!HncSpaceConfigUtil.UploadConfigs(HslApp.ControlEngine))
                return false;

            return true;
        }
    }

    class HncSpaceLoadConfigActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (!HncSpaceConfigUtil.DownloadConfigs(HslApp.ControlEngine))
                return false;

            return true;
        }
    }

    class HncSpaceResetConfigActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (!HncSpaceConfigUtil.ResetConfigs(HslApp.ControlEngine))
                return false;

            return true;
        }
    }
}
