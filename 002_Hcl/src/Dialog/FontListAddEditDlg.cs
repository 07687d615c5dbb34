/*
 * Collects one font-list (category) name in a modal dialog that works in either add or edit mode.
 * The caller sets IsAddMode, CategoryList, NewCategory and MsgBoxCaption before showing the
 * dialog, because InitControl reads them when the dialog initializes. After a confirmed OK,
 * NewCategory holds the typed name. OK is refused when the name is already in CategoryList or
 * matches either of two reserved category strings, and the OK button is enabled only while the
 * text is not blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using System.Windows.Controls;

namespace Hcl.Dialog
{
    sealed class FontListAddEditDlg : Hnc.Controls.Views.Dialog
    {
        private Edit fontListNameWidget = null;
        private DialogButton addEditWidget = null;

        public bool IsAddMode { get; set; }
        public IList<string> CategoryList { get; set; }
        public string NewCategory { get; set; }
        public string MsgBoxCaption { get; set; }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="engine">컨트롤 패키지를 이용하기 위한 엔진 객체</param>
        public FontListAddEditDlg(Engine engine)
            : base(engine, "common_fontlist_add_edit_dlg.xml")
        {
            IsAddMode = true;
            CategoryList = new List<string>();
            NewCategory = "";
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            InitControl();
        }

        protected override void OnOK()
        {
            if (fontListNameWidget == null)
                return;

            // NewCategory is overwritten before validation, so a rejected name stays in it while
            // the dialog remains open.
            NewCategory = fontListNameWidget.Text;
            if (CategoryList.Contains(NewCategory) ||
                NewCategory == Engine.StringManager.GetString("IDS_CategoryAll") ||
                NewCategory == Engine.StringManager.GetString("IDS_CategoryDownload"))
            {
                // Returning without calling base.OnOK keeps the dialog open so the user can
                // correct the name.
                Engine.Framework.ErrorMessage(Engine.StringManager.GetString("IDS_CartegoryNameDuplicatedMsg"), MsgBoxCaption);

                return;
            }

            base.OnOK();
        }

        private void InitControl()
        {
            // Edit mode replaces the window caption with MsgBoxCaption, while add mode keeps the
            // caption from the layout.
            if (IsAddMode == false)
                Caption = MsgBoxCaption;

            fontListNameWidget = this.Find("IDC_FontListNameEdit") as Edit;
            if (fontListNameWidget != null)
            {
                // The text is set before the handler is attached, so the initial name does not
                // change the OK button's state.
                fontListNameWidget.Text = NewCategory;
                fontListNameWidget.SelectAll();
                fontListNameWidget.TextChanged += new TextChangedEventHandler(FontListAddEditDlg_FontListNameWidget_TextChanged);
            }

            addEditWidget = this.Find("IDC_Ok") as DialogButton;
            if (addEditWidget != null && IsAddMode == false)
                addEditWidget.Caption = Engine.StringManager.GetString("IDS_Modify");
        }

        void FontListAddEditDlg_FontListNameWidget_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (fontListNameWidget == null || addEditWidget == null)
                return;

            // Whitespace-only text counts as empty and disables OK.
            if (string.IsNullOrWhiteSpace(fontListNameWidget.Text) == false)
                addEditWidget.IsEnabled = true;
            else
                addEditWidget.IsEnabled = false;
        }
    }
}
