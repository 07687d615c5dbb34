/*
 * Lets the user change two independent passwords, one for private-information access and one for
 * files, each with its own current, new and confirm fields. InitNativePW loads the stored pair
 * into the shared data object and the cached strings, and each current field is disabled when no
 * password is stored for it. Every field's Commanding event recomputes whether OK is enabled. On
 * OK both pairs are validated, and the accepted values are copied into the same data object,
 * written through the proxy and read back before the dialog closes.
 */
namespace EvraRix.Dlg
{
    using System;
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using EvraRix;
    using System.Security.Cryptography;
    using EvraRix.AppModule;

    internal class ConfigPasswordDlg : Dialog
    {
        public ConfigPasswordDlg(Engine engine)
            : base(engine, "evrarix_config_password_dlg.xml")
        {
        }

        /// <summary>
        /// Follows the same once-only pattern as ConfigDlg: handlers are removed only on an
        /// explicit dispose, and the flag stops repeat calls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed == true) return;

            if (disposing == true)
            {
                this.UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        private void UnregisterEvent()
        {
            if (this.currentPIPW != null)
                this.currentPIPW.Commanding -= new EventHandler(password_Commanding);

            if (this.newPIPW != null)
                this.newPIPW.Commanding -= new EventHandler(password_Commanding);

            if (this.confirmPIPW != null)
                this.confirmPIPW.Commanding -= new EventHandler(password_Commanding);

            if (this.currentPW != null)
                this.currentPW.Commanding -= new EventHandler(password_Commanding);

            if (this.newPW != null)
                this.newPW.Commanding -= new EventHandler(password_Commanding);

            if (this.confirmPW != null)
                this.confirmPW.Commanding -= new EventHandler(password_Commanding);
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            this.settingButton = Find("IDC_Ok", true) as DialogButton;

            this.currentPIPW = Find("IDC_PIPresentPWEdit", true) as Password;
            if (this.currentPIPW != null)
                this.currentPIPW.Commanding += new EventHandler(password_Commanding);

            this.newPIPW = Find("IDC_PINewPWEdit", true) as Password;
            if (this.newPIPW != null)
                this.newPIPW.Commanding += new EventHandler(password_Commanding);

            this.confirmPIPW = Find("IDC_PICofirmPWEdit", true) as Password;
            if (this.confirmPIPW != null)
                this.confirmPIPW.Commanding += new EventHandler(password_Commanding);

            this.currentPW = Find("IDC_PresentPWEdit", true) as Password;
            if (this.currentPW != null)
                this.currentPW.Commanding += new EventHandler(password_Commanding);

            this.newPW = Find("IDC_NewPWEdit", true) as Password;
            if (this.newPW != null)
                this.newPW.Commanding += new EventHandler(password_Commanding);

            this.confirmPW = Find("IDC_CofirmPWEdit", true) as Password;
            if (this.confirmPW != null)
                this.confirmPW.Commanding += new EventHandler(password_Commanding);

            this.InitNativePW();
            // An empty stored password leaves nothing to verify, so its current field is disabled;
            // the validators then compare the empty cached value with that field's text.
            if (String.IsNullOrEmpty(privateInfoPW) && this.currentPIPW != null)
                this.currentPIPW.IsEnabled = false;

            if (String.IsNullOrEmpty(filePW) && this.currentPW != null)
                this.currentPW.IsEnabled = false;
        }

        protected override void OnOK()
        {
            // Both validators must pass. Because && short-circuits, the file password is checked
            // only after the private-information one succeeds. A passing private-information
            // change is then already cached and its fields cleared, even if the file check fails.
            if (this.IsConfirmPIPW() == true && this.IsConfirmFilePW() == true)
            {
                // The data object still holds everything InitNativePW loaded, so only its two
                // password fields change before it is written.
                this.FillPasswordData(data);
                EvraRixApp.Instance.PrivacyManagerProxy.WriteRegistry(data);
                EvraRixApp.Instance.PrivacyManagerProxy.ReadRegistry();

                base.OnOK();
            }
        }

        private void password_Commanding(object sender, EventArgs e)
        {
            if (this.newPIPW == null || this.confirmPIPW == null || this.currentPIPW == null || this.newPW == null || this.confirmPW == null || this.currentPW == null || this.settingButton == null)
                return;

            if (this.newPIPW.Text == null || this.confirmPIPW.Text == null || this.currentPIPW.Text == null || this.newPW.Text == null || this.confirmPW.Text == null || this.currentPW.Text == null)
                return;

            bool active = false;
            // OK is enabled when either pair is ready: new and confirm both have at least
            // MinPasswordLength characters, and so does the current field when a password is
            // already stored. With no stored file password, abcde in both the new and confirm
            // fields enables OK even if the other pair is blank.
            if (newPIPW.Text.Length >= MinPasswordLength && confirmPIPW.Text.Length >= MinPasswordLength)
            {
                if (privateInfoPW.Length == 0 || (privateInfoPW.Length != 0 && currentPIPW.Text.Length >= MinPasswordLength))
                    active = true;
            }

            if (newPW.Text.Length >= MinPasswordLength && confirmPW.Text.Length >= MinPasswordLength)
            {
                if (filePW.Length == 0 || (filePW.Length != 0 && currentPW.Text.Length >= MinPasswordLength))
                    active = true;
            }

            this.settingButton.IsEnabled = active;
        }

        /// <summary>
        /// Blank new and confirm fields mean no change, and the check passes. Otherwise the checks
        /// run in order, and the first failure shows its warning and returns false: current must
        /// equal the cached password, confirm must equal new, new must be at least five characters
        /// long, and new must differ from current. On success the new value is cached, the current
        /// field is enabled and all three fields are cleared.
        /// </summary>
        private bool IsConfirmPIPW()
        {
            if (this.newPIPW == null || this.confirmPIPW == null || this.currentPIPW == null)
                return false;

            String strgConfirmPW = this.confirmPIPW.Text;
            String strgNewPW = this.newPIPW.Text;
            String strgCurrentPW = this.currentPIPW.Text;

            if (strgConfirmPW == null || strgNewPW == null || strgCurrentPW == null)
                return false;

            if (strgConfirmPW.Length == 0 && strgNewPW.Length == 0)
                return true;

            if (!privateInfoPW.Equals(strgCurrentPW))
            {
                EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_ErrPIPWMismatch");
                return false;
            }

            if (!strgConfirmPW.Equals(strgNewPW))
            {
                EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_ErrPINewPWMismatch");
                return false;
            }

            if (strgNewPW.Length < MinPasswordLength)
            {
                EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_ErrPINewPWLengthShort");
                return false;
            }

            if (strgCurrentPW.Equals(strgNewPW))
            {
                EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_ErrPIEnterNewPW");
                return false;
            }

            privateInfoPW = strgNewPW;
            this.currentPIPW.IsEnabled = true;
            this.currentPIPW.Text = String.Empty;
            this.newPIPW.Text = String.Empty;
            this.confirmPIPW.Text = String.Empty;

            return true;
        }

        /// <summary>
        /// Runs the same sequence as IsConfirmPIPW for the file password, with its own warning
        /// keys.
        /// </summary>
        private bool IsConfirmFilePW()
        {
            if (this.newPW == null || this.confirmPW == null || this.currentPW == null)
                return false;

            String strgConfirmPW = this.confirmPW.Text;
            String strgNewPW = this.newPW.Text;
            String strgCurrentPW = this.currentPW.Text;

            if (strgConfirmPW == null || strgNewPW == null || strgCurrentPW == null)
                return false;

            if (strgConfirmPW.Length == 0 && strgNewPW.Length == 0)
                return true;

            if (!filePW.Equals(strgCurrentPW))
            {
                EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_ErrPWMismatch");
                return false;
            }

            if (!strgConfirmPW.Equals(strgNewPW))
            {
                EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_ErrNewPWMismatch");
                return false;
            }

            if (strgNewPW.Length < MinPasswordLength)
            {
                EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_ErrNewPWLengthShort");
                return false;
            }

            if (strgCurrentPW.Equals(strgNewPW))
            {
                EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_ErrEnterNewPW");
                return false;
            }

            filePW = strgNewPW;
            this.currentPW.IsEnabled = true;
            this.currentPW.Text = String.Empty;
            this.newPW.Text = String.Empty;
            this.confirmPW.Text = String.Empty;

            return true;
        }

        /// <summary>
        /// Fills the shared data object, which OnOK later writes back, and caches both stored
        /// passwords for comparison.
        /// </summary>
        private void InitNativePW()
        {
            EvraRixApp.Instance.PrivacyManagerProxy.GetNativePIData(data);

            privateInfoPW = data.m_PIPW;
            filePW = data.m_FilePW;
        }

        private void FillPasswordData(PIConfigData data)
        {
            if (data == null)
            {
                return;
            }

            data.m_PIPW = privateInfoPW;
            data.m_FilePW = filePW;
        }

        private DialogButton settingButton = null;
        private Password currentPIPW = null;
        private Password newPIPW = null;
        private Password confirmPIPW = null;
        private Password currentPW = null;
        private Password newPW = null;
        private Password confirmPW = null;
        private bool disposed = false;
        /// <summary>
        /// Minimum length for new passwords, also applied by password_Commanding to the current
        /// field; a four-character entry such as abcd is rejected.
        /// </summary>
        private readonly int MinPasswordLength = 5;
        private PIConfigData data = new PIConfigData();
        private String privateInfoPW = String.Empty, filePW = String.Empty;
    };
}
