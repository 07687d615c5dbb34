using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using PelreRo.View;

namespace PelreRo.Dlg
{
    /// <summary>
    /// 단어를 옮기거나 복사할 단어장 폴더를 고르는 창 (pelrero_wordnote_dlg.xml)
    /// 선택한 폴더와 같은 분류의 다른 폴더를 보여준다.
    /// </summary>
    internal sealed class WordNoteDlg : Dialog
    {
        public enum DialogType
        {
            Move,
            Copy
        }

        private DialogType dialogType;
        private TreeView wordTreeView;
        private ViewType viewType;
        private Combo folderCombo;
        private List<string> folderNames = new List<string>();

        /// <summary>
        /// 옮기거나 복사할 단어 수
        /// </summary>
        public int SelectedWordCount { get; set; }

        /// <summary>
        /// 고른 폴더 이름
        /// </summary>
        public string SelectedWordNoteText { get; private set; }

        public WordNoteDlg(Engine engine, DialogType type, TreeView treeView, ViewType viewType) :
            base(engine, "pelrero_wordnote_dlg.xml")
        {
            this.dialogType = type;
            this.wordTreeView = treeView;
            this.viewType = viewType;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            if (this.dialogType == DialogType.Move)
            {
                this.Caption = Engine.StringManager.GetString("IDS_MoveWord");
            }
            else
            {
                this.Caption = Engine.StringManager.GetString("IDS_CopyWord");
            }

            folderCombo = this.Find("IDC_WordNote_Combo", true) as Combo;
            if (null == folderCombo || null == wordTreeView || null == wordTreeView.SelectedItem)
                return;

            TreeViewItem selectedItem = wordTreeView.SelectedItem;
            TreeViewItem parentItem = selectedItem.GetParent();
            if (parentItem == null)
                return;

            // 폴더 이름은 캡션에서 개수 앞부분이다.
            DataSource dataSource = new DataSource(Engine);
            TreeViewItem item = parentItem.GetChildItem();
            while (item != null)
            {
                if (item != selectedItem)
                {
                    string folderName = item.Caption.Split(' ')[0];
                    folderNames.Add(folderName);
                    dataSource.Add(new Data(folderName, null, null));
                }
                item = wordTreeView.GetNextSiblingItem(item);
            }

            folderCombo.DataSource = dataSource;
            if (0 < folderNames.Count)
            {
                folderCombo.SelectedIndex = 0;
            }
        }

        protected override void OnOK()
        {
            if (null == folderCombo || folderCombo.SelectedIndex < 0 || folderNames.Count <= folderCombo.SelectedIndex)
                return;

            this.SelectedWordNoteText = folderNames[folderCombo.SelectedIndex];

            base.OnOK();
        }
    }
}
