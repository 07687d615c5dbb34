/*
 * Adapts the shared communication control to this application. The control returns focus to the
 * main view whenever its loading dialog is shown or hidden. The creator builds that control from
 * the current frame's proxy, runs the login actor's command for the two launcher hooks, and shows
 * timed notices.
 */
using Hnc.Controls;
using HncOfficeModule;
using Hsl.Actor.Tool;
using Hsl.Define;

namespace Hsl.Communicator
{
    public sealed class HslCommCtrl : Hnc.Office.Dlg.CommCtrl
    {
        public HslCommCtrl(Engine engine, CommCtrlProxy commCtrlProxy)
			: base(engine, commCtrlProxy)
        {
        }

        /// <summary>
        /// The base call runs first, so focus moves back to the main view after the dialog change,
        /// for both show and hide.
        /// </summary>
        public override void ShowCommLoadingDlg(bool isShow)
        {
            base.ShowCommLoadingDlg(isShow);
            HslFrame frame = HslApp.Instance.Current;
            frame.SetFocusMainView();
        }
    } // End of the class HslCommCtrl

    public sealed class HslCommCtrlCreater : Hnc.Office.Dlg.ICommCtrlCreater
    {
        #region Constructor & Destructor

        public HslCommCtrlCreater()
        {

        }

        #endregion // Constructor & Destructor

        /// <summary>
        /// Returns null when the current frame yields no communication proxy, so no control is
        /// created around an absent proxy.
        /// </summary>
        public Hnc.Office.Dlg.CommCtrl CretaeCommCtrl()
        {

            CommCtrlProxy commCtrlProxy = HslApp.Instance.Current.FrameProxy.GetCommCtrl();
            if (commCtrlProxy != null)
            {
                return new HslCommCtrl(HslApp.ControlEngine, commCtrlProxy);
            }
            return null;
        }

        /// <summary>
        /// Same as the parameterless overload, except that the frame proxy is asked for a proxy
        /// tied to the given parent window handle.
        /// </summary>
        public Hnc.Office.Dlg.CommCtrl CretaeCommCtrl(System.IntPtr hwndParent)
        {

            CommCtrlProxy commCtrlProxy = HslApp.Instance.Current.FrameProxy.GetCommCtrl(hwndParent);
            if (commCtrlProxy != null)
            {
                return new HslCommCtrl(HslApp.ControlEngine, commCtrlProxy);
            }
            return null;
        }

        /// <summary>
        /// Creates a fresh actor, runs it once as an Invoke of a fixed command id, then disposes
        /// it.
        /// </summary>
        public void LauncherNetfficeOpen()
        {
            LogInNetfficeActor actor = new LogInNetfficeActor();
            actor.Run(new RunEventArgs(HslApp.ControlEngine, HslApp.ControlEngine.FrameSite.GetCommand(53398), CommandType.Invoke));
            actor.Dispose();
        }

        /// <summary>
        /// Builds exactly the same invocation as the open launcher method above: new actor, the
        /// same command, Invoke, then disposal.
        /// </summary>
        public void LauncherNetfficeClose()
        {
            LogInNetfficeActor actor = new LogInNetfficeActor();
            actor.Run(new RunEventArgs(HslApp.ControlEngine, HslApp.ControlEngine.FrameSite.GetCommand(53398), CommandType.Invoke));
            actor.Dispose();
        }

        public void MsgCommunicatingNetfficeLogin()
        {
            ShowMessageBoxTimeout(HslApp.ControlEngine.StringManager.GetString("IDS_NETFFICE_LOGIN_COMM_MSG", false),
                                  HslApp.ControlEngine.StringManager.GetString("IDS_NOTICE_TITLE", false), 3);
        }

        public void MsgCommunicatingNetfficeLogout()
        {
            ShowMessageBoxTimeout(HslApp.ControlEngine.StringManager.GetString("IDS_NETFFICE_LOGOUT_COMM_MSG", false),
                                  HslApp.ControlEngine.StringManager.GetString("IDS_NOTICE_TITLE", false), 3);
        }

        /// <summary>
        /// The timeout is passed straight through, with an OK button only, a null argument and an
        /// empty final string.
        /// </summary>
        private void ShowMessageBoxTimeout(string message, string title, int timeout)
        {
            HslApp.ControlEngine.Framework.ShowMessageBox(message, title, System.Windows.MessageBoxButton.OK, null, timeout, "");
        }
    } // End of the class HslCommCtrlCreater
} // End of the namespace Hsl.Communicator
