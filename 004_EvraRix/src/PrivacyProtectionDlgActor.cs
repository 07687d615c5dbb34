/*
 * Shows RunPIDlg, but first opens SettingPIPWDlg with true whenever the proxy's GetPIPW value is
 * null or empty.
 */
using Hnc.Controls;
using EvraRix.Dlg;

namespace EvraRix
{
    internal class PrivacyProtectionDlgActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (string.IsNullOrEmpty(EvraRixApp.Instance.PrivacyManagerProxy.GetPIPW()))
            {
                SettingPIPWDlg settingPIPWDlg = new SettingPIPWDlg(EvraRixApp.ControlEngine, true);
                 
                bool? result = settingPIPWDlg.ShowDialog();
                settingPIPWDlg.Dispose();

                // Only an explicit false cancels the action; a null result, like true, falls
                // through to RunPIDlg.
                if (result != null && !(bool)result)
                    return false;
            }

            RunPIDlg dlg = new RunPIDlg(EvraRixApp.ControlEngine);
            dlg.ShowDialog();
            dlg.Dispose();

            return true;
        }
    }
}
