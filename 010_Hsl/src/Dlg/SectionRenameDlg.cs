/*
 * Lets the user enter a name for a new or renamed section, with the edit box bound to item 0 of
 * the parameter set. Each text change re-runs EnableButton, so OK is available only for a
 * non-empty name. OnOK also refuses a name that is already in the set's name array, showing a
 * warning and keeping the dialog open.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using System.Text;

namespace Hsl.Dlg
{
    /// <summary>
    /// 转播者视图右键选择新建节或重命名节,添加或修改节名称
    /// </summary>
    internal class SectionRenameDlg : ParameterSetDlg
    {
        #region 枚举

        /// <summary>
        /// 控件
        /// </summary>
        public enum ItemId
        {
            None = -1,
            /// <summary>
            /// 新节名称
            /// </summary>
            IDC_SectionName = 0,
            /// <summary>
            /// 节名称集合
            /// </summary>
            IDC_SectionNames = 1,
        }

        /// <summary>
        /// 参数集
        /// </summary>
        public enum SetId
        {
            Main = 0
        }

        #endregion

        /// <summary>
        /// 转播者视图右键选择新建节或重命名节,添加或修改节名称
        /// </summary>
        /// <param name="engine">引擎</param>
        public SectionRenameDlg(Engine engine)
            : base(engine, "hshow_slide_section_name_dlg.xml")
        {

        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Edit editSectionName = this.Find("IDC_SectionName", true) as Edit;
            if (null != editSectionName)
            {
                // SetId.Main is item 0, the same index as IDC_SectionName.
                Binder.BindEdit(editSectionName, this.Set, (int)SetId.Main, false);
                editSectionName.TextChanged += new System.Windows.Controls.TextChangedEventHandler(SectionName_TextChanged);
            }

            // Called once here so OK starts disabled when the bound name is empty.
            EnableButton();
        }

        protected override void OnOK()
        {
            Edit editSectionName = this.Find("IDC_SectionName", true) as Edit;
            if (null == editSectionName)
            {
                return;
            }

            // An empty name returns without calling base.OnOK, so the dialog does not accept it.
            if (0 == editSectionName.Text.Length)
            {
                return;
            }

            // With no name array, the duplicate check is skipped and the name is accepted.
            HncParameterArray pArray = this.Set.GetItemArray((int)ItemId.IDC_SectionNames);
            if (null != pArray)
            {
                int count = pArray.GetCount();
                for (int i = 0; i < count; i++)
                {
                    // CompareTo returns 0 for an equal string; for example, typing Intro when the
                    // array holds Intro and Summary enters this branch.
                    if (editSectionName.Text.CompareTo(pArray.GetString(i)) == 0)
                    {
                        string name = editSectionName.Text.ToString();
                        StringBuilder tempMsg = new StringBuilder();
                        string formatMsg = this.Engine.StringManager.GetFormatString(
                            "IDS_ErrorChangeMasterName", ContainerType.Application);
                        // If the format string is missing or empty, the warning is shown with
                        // empty text.
                        if (false == string.IsNullOrEmpty(formatMsg))
                        {
                            tempMsg.AppendFormat(formatMsg, name);
                        }

                        this.Engine.Framework.WarningMessage(
                            tempMsg.ToString());
                        // Returning here skips base.OnOK, so the dialog stays open for another
                        // name.
                        return;
                    }
                }
            }
            base.OnOK();
        }

        #region 控件事件

        private void SectionName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            EnableButton();
        }

        #endregion

        #region 相关函数

        /// <summary>
        /// 检查是否可以点击确定按钮
        /// </summary>
        private void EnableButton()
        {
            Edit editName = this.Find("IDC_SectionName", true) as Edit;
            if (null == editName)
            {
                return;
            }

            bool isEnable = true;
            // Only the length is checked, so a name made of spaces still enables OK.
            if (0 == editName.Text.Length)
            {
                isEnable = false;
            }

            DialogButton okButton = this.Find("IDC_Ok", true) as DialogButton;
            if (null != okButton)
            {
                okButton.IsEnabled = isEnable;
            }
        }

        #endregion
    }
}
