/*
 * Static helpers shared by the translation actors. They find a view by id in the current frame's
 * workspace, open a URL, and log the translator session in or out. Both session helpers end the
 * same way: they clear the cancel-session-check flag and ask the frame to check the translator
 * session again.
 */
using System.Diagnostics;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls;
using HncOfficeModule;
using Hnc.Controls.Views;
using Hnc.Office.Util;

namespace Hsl.Actor.Translate
{
    class TranslateUtil
    {
        #region Internal Method
        public static Hnc.Controls.Views.View FindControl(string id, bool descendant)
        {
            // The search always runs in FrameManager's current frame, and descendant is passed
            // straight to Find.
            return HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find(id, descendant);
        }

        public static void ShellExecute(string url)
        {
            // The URL is passed as an argument to iexplore.exe through the shell, rather than to
            // the default browser.
            Process.Start(new ProcessStartInfo { UseShellExecute = true, Verb = "open", FileName = "iexplore.exe", Arguments = url});
        }

        public static void LoginTranslatorSession() 
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            var translateManager = frame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return;

            var proxyUI = new HncTranslatorSessionUIProxy();
            if (proxyUI == null)
                return;

            // 로그인 대화 상자를 띄운다.
            proxyUI.Login();

            // 로그인 여부를 확인한다.
            translateManager.SetCancelSessionCheck(false);
            frame.CheckTranslatorValidSession();
        }
        public static void LogoutTranslatorSession() 
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            var translateManager = frame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return;

            var proxyUI = new HncTranslatorSessionUIProxy();
            if (proxyUI == null)
                return;

            // 로그아웃 대화 상자를 띄운다.
            HncSpaceConfigUtil.Logout(HslApp.ControlEngine);
            // The space config logout runs before the proxy logout.
            proxyUI.Logout();

            // 로그인 여부를 확인한다.
            translateManager.SetCancelSessionCheck(false);
            frame.CheckTranslatorValidSession();
        }
        #endregion
    }
}
