/*
 * Runs the document-password flow. It obtains a password through SettingPIPWDlg with false when
 * GetFilePW is null or empty, then asks a yes/no warning showing the checked count. Only after a
 * Yes answer and a passing precheck does it run PIPWProgressDlg.
 */
using Hnc.Controls;
using EvraRix.Dlg;

namespace EvraRix
{
    internal class SetDocPasswordDlgActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (string.IsNullOrEmpty(EvraRixApp.Instance.PrivacyManagerProxy.GetFilePW()))
            {
                SettingPIPWDlg settingPIPWDlg = new SettingPIPWDlg(EvraRixApp.ControlEngine, false);

                bool? result = settingPIPWDlg.ShowDialog();
                settingPIPWDlg.Dispose();

                // Only an explicit false from the setting dialog cancels; a null result continues
                // to the confirmation.
                if (result != null && !(bool)result)
                    return false;
            }

            // The question's format string receives GetCheckedCount, e.g. 3 checked items fill its
            // placeholder with 3; answering No skips the rest and still returns true.
            if (System.Windows.MessageBoxResult.Yes == EvraRixApp.ControlEngine.Framework.WarningMessage(string.Format(EvraRixApp.StringManager.GetFormatString("IDS_PrePWQuestion"), 
                EvraRixApp.Instance.privacyView.GetCheckedCount()), EvraRixApp.StringManager.GetString("IDS_AppName"), System.Windows.MessageBoxButton.YesNo))
            {
                if (!EvraRixApp.Instance.privacyView.PreCheckSelectedList())
                {
                    // When the precheck fails, the view's PIPW list data is updated with false and
                    // the action returns false without showing the progress dialog.
                    EvraRixApp.Instance.privacyView.UpdatePIPWListViewData(false);
                    return false;
                }

                PIPWProgressDlg PIPW_dlg = new PIPWProgressDlg(EvraRixApp.ControlEngine, false,null);
                PIPW_dlg.ShowDialog();
                PIPW_dlg.Dispose();
            }

            return true;
        }
    }
}
