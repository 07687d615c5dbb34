/*
 * Toggles protection of the current sheet. An unprotected sheet opens the protect dialog. A
 * protected sheet with a password opens the unprotect dialog, and one without a password is
 * unprotected at once.
 */
namespace Hcl.Actor.Tool
{
    internal class ProtectionSheetDlgActor : HclActor
    {
        #region Overridden Method;
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            // Without a document proxy nothing runs and false is returned.
            if (DocProxy == null)
            {
                return false;
            }
            bool retValue = true;
            if (DocProxy.GetEnableSheetProtection() == true)             //Sheet가 보호 상태인 경우
            {
                if (DocProxy.HasSheetProtectionPassword() == true)       //암호가 있는 경우
                {
                    retValue = HclDlgApp.ActorManager.Run("UnprotectSheetDlg", this.Marker);
                }
                else
                {
                    // No dialog is shown here, so retValue stays true.
                    DocProxy.SetEnableSheetProtection(false);
                }
            }
            else
            {
                retValue = HclDlgApp.ActorManager.Run("ProtectSheetDlg", this.Marker);
            }

            return retValue;
        }

        #endregion
    }
}
