namespace EvraRix.Dlg
{
    using System;
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using EvraRix;
    using EvraRix.AppModule;

    // Sets the first personal-info password (isPIPW) or document password before either is used.
    internal class SettingPIPWDlg : Dialog
    {
        public SettingPIPWDlg(Engine engine, bool isPIPW)
            : base(engine, "evrarix_setting_pw_dlg.xml")
        {
            this.isPIPW = isPIPW;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed == true) return;

            if (disposing == true)
            {
                if (this.newPW != null)
                    this.newPW.Commanding -= new EventHandler(password_Commanding);

                if (this.confirmPW != null)
                    this.confirmPW.Commanding -= new EventHandler(password_Commanding);
            }

            base.Dispose(disposing);

            disposed = true;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            this.settingButton = Find("IDC_Ok", true) as DialogButton;

            this.newPW = Find("IDC_NewPWEdit", true) as Password;
            if (this.newPW != null)
                this.newPW.Commanding += new EventHandler(password_Commanding);

            this.confirmPW = Find("IDC_CofirmPWEdit", true) as Password;
            if (this.confirmPW != null)
                this.confirmPW.Commanding += new EventHandler(password_Commanding);

            this.password_Commanding(this, EventArgs.Empty);
        }

        protected override void OnOK()
        {
            if (this.newPW == null || this.confirmPW == null)
                return;

            if (!this.confirmPW.Text.Equals(this.newPW.Text))
            {
                EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey(isPIPW ? "IDS_ErrPINewPWMismatch" : "IDS_ErrNewPWMismatch");
                return;
            }

            if (this.newPW.Text.Length < MinPasswordLength)
            {
                EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey(isPIPW ? "IDS_ErrPINewPWLengthShort" : "IDS_ErrNewPWLengthShort");
                return;
            }

            PIConfigData data = new PIConfigData();
            EvraRixApp.Instance.PrivacyManagerProxy.GetNativePIData(data);
            if (isPIPW)
                data.m_PIPW = this.newPW.Text;
            else
                data.m_FilePW = this.newPW.Text;
            EvraRixApp.Instance.PrivacyManagerProxy.WriteRegistry(data);

            base.OnOK();
        }

        private void password_Commanding(object sender, EventArgs e)
        {
            if (this.newPW == null || this.confirmPW == null || this.settingButton == null)
                return;

            this.settingButton.IsEnabled = this.newPW.Text.Length >= MinPasswordLength && this.confirmPW.Text.Length >= MinPasswordLength;
        }

        private DialogButton settingButton = null;
        private Password newPW = null;
        private Password confirmPW = null;
        private bool disposed = false;
        private readonly bool isPIPW;
        private readonly int MinPasswordLength = 5;
    };
}
