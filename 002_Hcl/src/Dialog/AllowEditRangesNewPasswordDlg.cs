/*
 * Collects a new password typed twice and exposes the first entry through password after OK. OnOK
 * closes only when both fields are equal. Otherwise it warns, focuses the confirmation field and
 * stays open.
 */
namespace Hcl.Dialog
{
    using System;

    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Views;
    using Hnc.Controls.Native;

    using Hnc.Office;
    using Hnc.Office.Dlg;


    /// <summary>
    /// AllowEditRangesNewPasswordDlg dlg
    /// </summary>
    internal class AllowEditRangesNewPasswordDlg : HclParameterSetDlg
    {
        #region [Ui control]
        /// <summary>
        /// passwordEdit
        /// </summary>
        private Password passwordEdit;

        private Password passwordConfirmEdit;
        #endregion

        #region [property]

        public string password { get; set; }
        #endregion

        /// <summary>
        /// AllowEditRangesNewPasswordDlg
        /// </summary>
        public AllowEditRangesNewPasswordDlg(Engine engine)
            : base(engine, "hcell_allow_edit_ranges_password_new_dlg.xml")
        {
        }

        public AllowEditRangesNewPasswordDlg(Engine engine, HclAppModule.HclMarker marker)
            : this(engine)
        {
            this.Marker = marker;
        }

        /// <summary>
        /// AllowEditRangesNewPasswordDlg
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            //ui

            this.passwordEdit = this.Find("IDC_Password", true) as Password;
            this.passwordEdit.MaxLength = 255;
            this.passwordConfirmEdit = this.Find("IDC_PasswordConfilrm", true) as Password;
            this.passwordConfirmEdit.MaxLength = 255;
        }

        protected override void OnInitFocus()
        {
            if (this.passwordEdit != null)
            {
                this.passwordEdit.Focus();
            }
        }

        protected override void OnOK()
        {
            // password is set before the comparison, so it holds the first entry even when the
            // check fails and the dialog stays open.
            this.password = this.passwordEdit.Text;
            // A CompareTo result of 0 counts as a match. Two empty fields also match, which
            // AllowEditRangesNewDlg treats as removing the password.
            if (this.password.CompareTo(this.passwordConfirmEdit.Text) == 0)
            {
                base.OnOK();
            }
            else
            {
                Engine.Framework.WarningMessageUsingKey("IDS_MsgInvalidePassword");
                passwordConfirmEdit.Focus();
            }
        }
    }
}
