/*
 * Checks the translator login and session as a progress dialog task and reports the result to the
 * owning frame. Run asks a HncTranslatorSessionUIProxy to refresh the session, then records
 * whether the user is logged in and, only if so, whether the session is valid. Complete passes
 * both flags to the frame and logs out a login whose session failed. Cancel logs out and clears
 * the translate state. Both Complete and Cancel end by clearing the frame's check flag and
 * refreshing the translate UI.
 */
using System;
using HncOfficeModule;
using Hnc.Controls;
using Hnc.Controls.ProgressDlg;
using Hnc.Controls.AttrType;
using PT = Hnc.Controls;

namespace Hsl
{
    public class HslTranslateCheckSession : IProgressEngineSite, System.IDisposable
    {
        private HslFrame frame;

        public int Id { get; set; }

        public bool IsLogin { get; set; }

        public bool IsValidSession { get; set; }

        public HslTranslateCheckSession(HslFrame frame)
        {
            this.frame = frame;
        }

        public bool IsSupportCancel()
        {
            return true;
        }

        public void Cancel()
        {
            HslApp.Framework.ProgressDlg(this.Id, "", "", -2, null, false);

            this.frame.LogoutTranslate();
            this.frame.SetTranslateState(false, false);
            this.frame.SetCheckValidSession(false);
            HslApp.Framework.Update((int)PT.UpdateType.Translate, false);
            System.Diagnostics.Trace.WriteLine("HslTranslateCheckSession::Cancel");
            return;
        }

        public System.IntPtr Run()
        {
            System.Diagnostics.Trace.WriteLine("HslTranslateCheckSession::Run - Start");

            HncTranslatorSessionUIProxy proxy = new HncTranslatorSessionUIProxy();
            if (proxy == null)
                return System.IntPtr.Zero;

            proxy.UpdateSession();

            // The flag is reset first, so a logged-out user always reports an invalid session,
            // even when the instance runs again.
            this.IsValidSession = false;
            this.IsLogin = proxy.IsLogined();
            if (this.IsLogin == true)
            {
                this.IsValidSession = proxy.CheckValidSession();
            }

            System.Diagnostics.Trace.WriteLine("HslTranslateCheckSession::Run - End");

            return System.IntPtr.Zero;
        }

        public void Complete(System.IntPtr param)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("HslTranslateCheckSession::Complete - {0}, {1}", IsLogin.ToString(), IsValidSession.ToString()));

            this.frame.SetTranslateState(this.IsLogin, this.IsValidSession);
            // A login with a failed session is logged out, after its state has already been passed
            // to the frame.
            if (this.IsLogin == true && this.IsValidSession == false)
            {
                this.frame.LogoutTranslate();
            }
            this.frame.SetCheckValidSession(false);
            HslApp.Framework.Update((int)PT.UpdateType.Translate, false);
        }

        public void Dispose()
        {
            // Complete and Cancel both use the frame, so they must come before this.
            this.frame = null;
        }
    } // End of class
} // End of namespace Hsl
