/*
 * Shows the add or edit form for one allowed-edit range, with its name, range reference and
 * password. AllowEditRangesDlg fills the form through the name, ranges and password properties and
 * reads them back after OK. In edit mode, a range that already has a hash gets a separate
 * new-password button in place of the entry field. OnOK checks the name against the owner's rows
 * and a character rule, validates the range text and confirms any new password, then stores only
 * the password's hash. Each failed check returns and keeps the dialog open.
 */
namespace Hcl.Dialog
{
    using System;

    using Hnc.Controls;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Native;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Views;
    using Hcl.Widgets;

    using HclAppModule;
    using AttrType = Hnc.Controls.AttrType;

    public class AllowEditRangesNewDlg : HclRangePickableDlg
    {
        /// <summary>
        /// main dlg
        /// </summary>
        private AllowEditRangesDlg mainDlg;

        /// <summary>
        /// 변경 전 이름
        /// </summary>
        private string beforeName;

        #region [Ui control]
        /// <summary>
        /// 이름 창
        /// </summary>
        private Hnc.Controls.Widgets.Edit nameEdit;

        /// <summary>
        /// 범위 창
        /// </summary>
        private Hcl.Widgets.PickRangePanel rangesEdit;

        /// <summary>
        /// 비밀번호
        /// </summary>
        private Hnc.Controls.Widgets.Password passwordEdit;
        #endregion

        #region [Property]
        /// <summary>
        /// Name shown on open and, after OK, the validated name.
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// Range text without the leading '=' that the edit field shows; after OK it holds the text
        /// as DocProxy.CheckRangesString accepted and possibly rewrote it.
        /// </summary>
        public string ranges { get; set; }
        /// <summary>
        /// Password hash, both on input and after OK; 0 means no password.
        /// </summary>
        public UInt16 password { get; set; }

        /// <summary>
        /// True for a new range, false when editing an existing row.
        /// </summary>
        private bool isAddMode = true;
        #endregion

        /// <summary>
        /// allowedits range new
        /// </summary>
        public AllowEditRangesNewDlg(Engine engine, HclParameterSetDlg mainDlg, bool isAddMode)
            : base(engine, "hcell_allow_edit_ranges_new_dlg.xml")
        {
            // Cast to the range list dialog, whose FindProtectedRangeByName is used in OnOK; the
            // marker is taken from the same owner.
            this.mainDlg = mainDlg as AllowEditRangesDlg;
            this.isAddMode = isAddMode;
            this.Marker = mainDlg.Marker;
        }

        /// <summary>
        /// 대화상자의 컨트롤 초기화가 끝난 후에 실행되는 protected virtual 함수
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            //ui
            this.nameEdit = this.Find("IDC_Name", true) as Edit;
            this.rangesEdit = this.Find("IDC_NewRange", true) as PickRangePanel;
            this.rangesEdit.PanelDialog = this;
            this.passwordEdit = this.Find("IDC_RangePassword", true) as Password;
            this.passwordEdit.MaxLength = 255;

            //set
            this.nameEdit.Text = name;
            // The field shows the range with a leading '=', which OnOK removes by dropping the
            // first character.
            this.rangesEdit.Text = "=" + ranges;

            if (!this.isAddMode)
            {
                this.Caption = this.Engine.StringManager.GetString("IDS_RangeEdit", ContainerType.Cell);
                // Remembering the original name lets the uniqueness check accept a name that was
                // not changed.
                this.beforeName = this.name;

                // With a stored hash, the plain entry is hidden and the new-password button is
                // wired up, so the old password is neither shown nor retyped. OnOK then keeps that
                // hash unless a new password was chosen.
                if (password != 0)
                {
                    var passwordContainer = this.Find("IDC_PasswordContainer", true) as Panel;
                    if (passwordContainer != null)
                    {
                        passwordContainer.Visibility = AttrType.Visibility.Collapsed;
                    }

                    var newPasswordButton = this.Find("IDC_PasswordDlg", true) as Button;
                    if (newPasswordButton != null)
                    {
                        //new password... 
                        newPasswordButton.Commanding += NewPassword_Executor;
                    }


                    var rangePasswordContainer = this.Find("IDC_RangePasswordContainer", true) as Panel;
                    if (rangePasswordContainer != null)
                    {
                        rangePasswordContainer.Visibility = AttrType.Visibility.Visible;
                    }

                }
            }
            this.rangesEdit.SetOption(this, 27);
            //setting end
        }


        /// <summary>
        /// Add mode starts in the password field; edit mode focuses the new-password button.
        /// </summary>
        protected override void OnInitFocus()
        {
            if (this.isAddMode)
            {
                this.passwordEdit.Focus();
            }
            else
            {
                var newPasswordButton = this.Find("IDC_PasswordDlg", true) as Button;
                newPasswordButton.Focus();
            }
            
        }


        protected override void OnOK()
        {
            this.name = this.nameEdit.Text;
            if (string.IsNullOrEmpty(this.name))
            {
                Engine.Framework.WarningMessageUsingKey("IDS_ProtectionRangeErrorEmptyName",
                    "");
                return;
            }

            // Duplicate names are rejected, except the name the row had when editing began.
            var find = this.mainDlg.FindProtectedRangeByName(this.name, this.beforeName);

            if (find)
            {
                var buf = string.Format(Engine.StringManager.GetFormatString("IDS_ProtectionRangeErrorUniqueName", ContainerType.Cell), this.name);
                Engine.Framework.WarningMessage(buf,
                    "");
                this.rangesEdit.Focus();
                return;
            }

            var length = this.name.Length;

            //첫글짜가 반드시 letter 이어야하며, 다음글짜는 letter, digit, space, '_', '.'이어야 함.
            if (System.Char.IsLetter(name[0]))
            {
                // The loop also checks index 0, which has already passed IsLetter. For example,
                // "Area 1.b" passes, while "1Area" fails on its first character and "Area-1" fails
                // on the hyphen.
                for (int i = 0; i < length; i++)
                {
                    //첫글짜가 문자 이니 다음에는 문자, 숫자, 스페이스, '_', '.' 중 하나
                    if(!System.Char.IsLetterOrDigit(name[i]) &&
                        name[i] != ' ' && name[i] != '_' && name[i] != '.')
                    {
                        var buf = string.Format(Engine.StringManager.GetFormatString("IDS_ProtectionRangeErrorValidTitle", ContainerType.Cell), this.name);
                        Engine.Framework.WarningMessage(buf, "");
                        return;
                    }
                }
            }
            else
            {
                var buf = string.Format(Engine.StringManager.GetFormatString("IDS_ProtectionRangeErrorValidTitle", ContainerType.Cell), this.name);
                Engine.Framework.WarningMessage(buf, "");
                return;
            }

            string text = string.IsNullOrEmpty(this.rangesEdit.Text) ? string.Empty : this.rangesEdit.Text.Substring(1); //rangesEdit.Text = = 이 포함되어 있음.
            // CheckRangesString takes the text by ref and may rewrite it; only accepted text is
            // stored in ranges.
            if (DocProxy.CheckRangesString(ref text))
            {
                ////postion은 기록을 하지 않음...
                this.ranges = text;
            }
            else
            {
                //format에 적절하지 않음
                var buf = string.Format(Engine.StringManager.GetFormatString("IDS_ProtectionRangeErrorRange", ContainerType.Cell), this.name);
                Engine.Framework.WarningMessage(buf, "");
                this.rangesEdit.Focus();
                return;
            }

            var tempPassword = this.passwordEdit.Text;
            // When adding, or when the range had no hash, a typed password must be confirmed in a
            // second dialog, and cancelling or a mismatch returns without closing. In edit mode
            // with a hash, the text can only come from NewPassword_Executor, whose own dialog
            // already required a match.
            if (tempPassword.Length > 0)
            {
                if (this.isAddMode || this.password == 0)
                {
                    var confirmDlg = new AllowEditRangesNewPasswordConfirmDlg(Engine, this.Marker);
                    if (confirmDlg.ShowDialog() == true)
                    {
                        if (tempPassword.CompareTo(confirmDlg.password) != 0)
                        {
                            Engine.Framework.WarningMessageUsingKey("IDS_MsgInvalidePassword");
                            confirmDlg.Dispose();
                            confirmDlg = null;
                            return;
                        }
                    }
                    else
                    {
                        confirmDlg.Dispose();
                        confirmDlg = null;
                        return;
                    }

                    confirmDlg.Dispose();
                    confirmDlg = null;
                }
                // Only the hash is kept; an empty entry stores 0, which removes the password, unless
                // the entry was hidden and left untouched, which keeps the range's password.
                this.password = DocProxy.HashPassword(tempPassword);
            }
            else if (this.isAddMode || this.password == 0)
            {
                // With nothing typed, a new range or one without a hash stores 0.
                this.password = 0;
            }
            base.OnOK();
        }

        /// <summary>
        /// Puts the confirmed new password into the hidden entry field for OnOK to hash. An empty
        /// new password sets the hash to 0, so OnOK sees empty text with a 0 hash and stores no
        /// password.
        /// </summary>
        private void NewPassword_Executor(object sender, EventArgs e)
        {
            using (AllowEditRangesNewPasswordDlg dlg = new AllowEditRangesNewPasswordDlg(Engine, this.Marker))
            {
                if (dlg.ShowDialog() == true)
                {
                    this.passwordEdit.Text = dlg.password;
                    if (dlg.password.Length == 0)
                    {
                        this.password = 0;
                    }
                }
            }
        }
    }
}
