/*
 * Collects help-menu actors that each hand one request to the shared control engine. Help,
 * feedback, online, homepage and bug board requests go through OfficeUtil, the honey-pot page
 * opens through ShellExecute, and the web Q&A dialog is shown modally. UserFeedbackDlgActor is the
 * only one that can report failure, when no frame, UI helper or product info is available.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;
using Hsl.Define;
using System.Windows;

namespace Hsl.Actor
{
    using Hnc.Office.Util;

    class HelpDlgActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            OfficeUtil.DoHelp(HslApp.ControlEngine);

            return true;
        }
    }

    class OfficeHoneyPotActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            // The URL comes from the path manager and is opened with the shell's open verb, no
            // owner window and a normal window state.
            Hnc.Controls.Native.NativeMethods.ShellExecute(new IntPtr(0),
                                                            "open",
                                                            HslApp.ControlEngine.PathManager.OfficeHoneyPotUrl,
                                                            null,
                                                            null,
                                                            Hnc.Controls.Native.NativeMethods.ShowCommands.SW_NORMAL);

            return true;            
        }
    }

    class WebQnADlgActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            Hnc.Office.Dlg.WebQnADlg dlg = new Hnc.Office.Dlg.WebQnADlg(HslApp.ControlEngine);
            dlg.ShowDialog();

            return true;
        }
    }

    class UserFeedbackDlgActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
                return false;

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();

            if (uiHelper == null)
                return false;

            string[] productInfo = uiHelper.GetProductInfo();

            // Index 3 of the product info is passed on, the same slot the about dialog writes as
            // the web site; fewer than four entries returns false.
            if (productInfo != null && productInfo.Length > 3)
            {
                OfficeUtil.DoUserFeedback(HslApp.ControlEngine, productInfo[3]);
                return true;
            }
            return false;

        }
    }

    class OnlineActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            OfficeUtil.DoOnline(HslApp.ControlEngine);
            return true;
        }
    }

    class HomepageActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            OfficeUtil.DoHomepage(HslApp.ControlEngine);
            return true;
        }
    }

    class BugBoardActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            // The board address is fixed in code rather than read from the path manager.
            string bugboardUrl = "https://groupware.example/ekp/scr/board/boardMain?brdId=BB354806404030457177176";
            OfficeUtil.DoBugBoard(HslApp.ControlEngine, bugboardUrl);
            return true;
        }
    }
}
