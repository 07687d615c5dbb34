/*
 * Asks for the password a second time so the caller can compare it with the first entry. OnOK
 * copies the field into password without checking it, and AllowEditRangesNewDlg does the
 * comparison.
 */
namespace Hcl.Dialog
{
    using Hnc.Controls;
    using Hnc.Controls.Native;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;

    using Hnc.Office;
    using Hnc.Office.Dlg;


    /// <summary>
    /// AllowEditRangesNewPasswordConfirmDlg
    /// </summary>
    internal class AllowEditRangesNewPasswordConfirmDlg : HclParameterSetDlg
    {
        #region [Ui control]
        /// <summary>
        /// passwordEdit
        /// </summary>
        private Password passwordEdit;
        
        #endregion
        #region [property]

        public string password { get; set; }
        #endregion



        /// <summary>
        /// AllowEditRangesNewPasswordConfirmDlg
        /// </summary>
        public AllowEditRangesNewPasswordConfirmDlg(Engine engine)
            : base(engine, "hcell_allow_edit_ranges_password_confirm_dlg.xml")
        {
        }

        /// <summary>
        /// Takes the caller's marker; AllowEditRangesNewDlg passes its own.
        /// </summary>
        public AllowEditRangesNewPasswordConfirmDlg(Engine engine, HclAppModule.HclMarker marker)
            : this(engine)
        {
            this.Marker = marker;
        }

        /// <summary>
        /// AllowEditRangesNewPasswordConfirmDlg
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            //ui
            this.passwordEdit = this.Find("IDC_Password", true) as Password;
            // Uses the same 255-character limit as the first entry field, so both can hold the
            // same text.
            this.passwordEdit.MaxLength = 255;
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
            this.password = this.passwordEdit.Text;
            base.OnOK();
        }
    }
}
