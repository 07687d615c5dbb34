using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using PelreRo.View;

namespace PelreRo.Dlg
{
    /// <summary>
    /// 단어장 폴더 추가/이름 바꾸기 창 (pelrero_userfolder_dlg.xml)
    /// </summary>
    internal sealed class UserFolderDlg : Dialog
    {
        public enum DialogType
        {
            Add,
            Edit
        }

        private DialogType dialogType;
        private Edit folderNameEdit;
        private string orgFolderName;

        /// <summary>
        /// 폴더 이름. 열기 전에 넣은 값이 입력란에 들어가고, 확인하면 입력한 값이 된다.
        /// </summary>
        public string FolderName { get; set; }

        public UserFolderDlg(Engine engine, DialogType type) :
            base(engine, "pelrero_userfolder_dlg.xml")
        {
            this.dialogType = type;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            if (this.dialogType == DialogType.Add)
            {
                this.Caption = Engine.StringManager.GetString("IDS_AddUserFolder");
            }
            else
            {
                this.Caption = Engine.StringManager.GetString("IDS_EditUserFolder");
            }

            folderNameEdit = this.Find("IDC_FolderName_Edit", true) as Edit;
            if (null == folderNameEdit)
                return;

            orgFolderName = this.FolderName;
            folderNameEdit.Text = this.FolderName;
        }

        /// <summary>
        /// 같은 분류 안에 같은 이름의 폴더가 있으면 알리고 창을 닫지 않는다.
        /// </summary>
        protected override void OnOK()
        {
            if (null != folderNameEdit)
            {
                string folderName = folderNameEdit.Text == null ? string.Empty : folderNameEdit.Text.Trim();
                WordNoteView view = PelreRoViewManager.Instance.GetView(ViewType.WordNoteView) as WordNoteView;

                if (folderName != orgFolderName && view != null && view.IsContainItem(folderName))
                {
                    MessageBox.Show(Engine, Engine.StringManager.GetString("IDS_SameFolderNameMsg"), "", MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning, null);
                    return;
                }

                this.FolderName = folderName;
            }

            base.OnOK();
        }
    }
}
