/*
 * Base class for launcher commands. Each subclass names a body panel type, and OnRun shows that
 * panel in the current frame's launcher. It reuses a panel the launcher already holds, or builds a
 * new one for the type. The online panels first check that their helper modules and the web
 * browser can be used, and any failed check returns false without setting a panel. Each run also
 * focuses the sender's command category and, when the network server messenger exists, sends it a
 * notification, even when an existing panel is reused.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hsl.Dlg;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hnc.Controls.Native;
using HncOfficeModule;

namespace Hsl.Actor
{
    /// <summary>
    /// HSlide 런처 기본 액터
    /// </summary>
    abstract class HslLauncherActor : HslFrameActor
    {
        /// <summary>
        /// 런처 본문 패널 타입을 설정한다.
        /// </summary>
        public abstract LauncherBodyType GetBodyType();
        /// <summary>
        /// 본문 패널을 설정한다.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            // Without a launcher on the current frame there is nothing to show, so the run fails
            // before any other step.
            if (HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher == null)
                return false;

            LauncherBodyType type = GetBodyType();

            // When a UI element started the run, its command name selects the matching category in
            // the launcher.
            if (args.Sender != null)
                HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.CategoryFocus(args.Sender.CommandRef.Name);

            // network server 
            if (HslApp.Instance.HNetworkServerMessanger != null)
                HslApp.Instance.HNetworkServerMessanger.Notification(100);

            // 이미 패널이 만들어져 있으면 그것을 사용한다.
            if (HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.ContainBodyPanel(type))
            {
                // An existing panel of this type is shown again without creating a new panel
                // object, and the switch below is skipped.
                HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.SetBodyPanel(type);
                return true;
            }

            // 패널을 새로 만든다.
            switch (type)
            {
                case LauncherBodyType.NewDocument:
                    // After the trial period, the launcher shows the Recent panel instead, and no
                    // new-document panel is created.
                    if (HslApp.Instance.Current.IsTrialDaysOver())
                        HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.SetBodyPanel(LauncherBodyType.Recent);
                    else
                        HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.SetBodyPanel(type, new LauncherNewDocument(HslApp.ControlEngine));
                    break;

                case LauncherBodyType.NetfficeOpen:
                    NetfficeUtilProxy newOpenNUP = new NetfficeUtilProxy();
                    // The three checks run in order: the module, the protocol module, then the web
                    // browser, with the same string id for both usability checks. Any failure
                    // returns false before a panel is set.
                    if (newOpenNUP.IsUsable("IDS_LoadNetfficeDlg") == false)
                        return false;
                    if (newOpenNUP.InitProtocolModule() == false)
                        return false;
                    if (HncWebBrowserUtil.IsUsable("IDS_LoadNetfficeDlg") == false)
                        return false;

                    HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.SetBodyPanel(type, new LauncherNetfficePanel(HslApp.ControlEngine, CommonNetfficePanel.NetfficeType.FILE_OPEN));
                    break;

                case LauncherBodyType.NetfficeSave:
                    // This mirrors the open case but uses the save string id and the FILE_SAVE
                    // panel mode.
                    NetfficeUtilProxy newSaveNUP = new NetfficeUtilProxy();
                    if (newSaveNUP.IsUsable("IDS_SaveNetfficeDlg") == false)
                        return false;
                    if (newSaveNUP.InitProtocolModule() == false)
                        return false;
                    if (HncWebBrowserUtil.IsUsable("IDS_SaveNetfficeDlg") == false)
                        return false;

                    HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.SetBodyPanel(type, new LauncherNetfficePanel(HslApp.ControlEngine, CommonNetfficePanel.NetfficeType.FILE_SAVE));
                    break;

                case LauncherBodyType.ContentsDownload:
                    // Only the web browser check applies to the download panel.
                    if (HncWebBrowserUtil.IsUsable("IDS_DownloadOnlineTemplates") == false)
                        return false;

                    HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.SetBodyPanel(type, new HshowContentsDownloadPanel(HslApp.ControlEngine));
                    break;
            }
            // Reached after a panel is built. It is also reached for a body type with no case
            // here, which sets no panel but still returns true.
            return true;
        }
    }
}
