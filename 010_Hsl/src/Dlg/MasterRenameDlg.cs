/*
 * Shows the rename dialog from hshow_master_rename_dlg.xml, editing one name bound to slot 0 of
 * the dialog's parameter set. Slot 1 holds the names already in use, and slot 2, when present and
 * 0, switches the caption, label and edit mnemonic to the layout strings. The OK button stays
 * disabled while the text box is empty, and OnOK refuses a name equal to any entry in slot 1,
 * warning the user and keeping the dialog open.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
  /// <summary>
  /// 重命名母版的对话框。
  /// </summary>
  internal class MasterRenameDlg : ParameterSetDlg
  {
    #region 构造函数

    /// <summary>
    /// 初始化 MasterRenameDlg 类的新实例。
    /// </summary>
    /// <param name="engine">
    /// 引擎对象。
    /// </param>
    public MasterRenameDlg(Engine engine)
      : base(engine, "hshow_master_rename_dlg.xml")
    {
    }
    #endregion

    #region 方法

    /// <summary>
    /// 在显示窗口之前初始化对话框。
    /// </summary>
    protected override void OnInitDialog()
    {
      base.OnInitDialog();

      // Relabelling runs before binding and before the OK state is computed; it changes only
      // caption, label and mnemonic, never the Set values.
      InitCtrls();
      Edit edit = Find("IDC_MasterName", true) as Edit;
      if (edit != null)
      {
        edit.TextChanged += new System.Windows.Controls.TextChangedEventHandler(MasterName_TextChanged);
      }
      // The Edit is used as ITextEditable here; when no Edit was found this is null and the
      // binding is skipped.
      ITextEditable textEditable = edit;
      if (textEditable != null)
      {
        Binder.BindEdit(textEditable, Set, (int)MasterRenameDlg.ItemId.IDC_MasterName, false);
      }

      // Sets the OK button from the text loaded by the binding; after this, every TextChanged
      // event repeats the same check.
      EnabledCtrls();
    }

    /// <summary>
    /// 用户按下确定按钮
    /// </summary>
    protected override void OnOK()
    {
      Edit edit = Find("IDC_MasterName", true) as Edit;
      if (edit == null)
      {
        return;
      }

      // Empty text returns without calling base.OnOK, so the dialog stays open; the OK button is
      // already disabled in that state.
      if (edit.Text.Length == 0)
      {
        return;
      }

      HncParameterSetModule.HncParameterArray masterNames = Set.GetItemArray((int)MasterRenameDlg.ItemId.IDC_MasterNames);
      if (masterNames != null)
      {
        int count = masterNames.GetCount();
        // Each listed name is compared in turn, and the first equal one (CompareTo returning 0)
        // shows the warning and ends the method. If the list slot is absent, no check is made and
        // the name is accepted.
        for (int i = 0; i < count; i++)
        {
          if (edit.Text.CompareTo(masterNames.GetString(i)) == 0)
          {
            // 检查名称是否已使用：名称已存在，显示提示信息
            string strLayoutName = edit.Text.ToString();
            System.Text.StringBuilder strMsg = new System.Text.StringBuilder();
            // 取得"已有一个使用该名称的版式"
            string strMessage = Engine.StringManager.GetFormatString("IDS_ErrorChangeMasterName", ContainerType.Dialog);
            // If the format string is missing or empty, the builder stays empty and the warning is
            // shown with empty text.
            if (!string.IsNullOrEmpty(strMessage))
            {
              strMsg.AppendFormat(strMessage, strLayoutName);
            }

            Engine.Framework.WarningMessage(strMsg.ToString(), "");
            // Returning here skips base.OnOK, so the dialog stays open for another name.
            return;
          }
        }
      }

      // Reached only when the name is nonempty and matches no listed name.
      base.OnOK();
    }
    #endregion

    #region 私有方法

    /// <summary>
    /// 初始化控件的方法
    /// </summary>
    private void InitCtrls()
    {
      // With no IsMaster slot, or a nonzero value in it, the dialog keeps the wording from its
      // layout file.
      if (Set.ItemExist((int)MasterRenameDlg.ItemId.IDC_IsMaster))
      {
        if (Set.GetUInt((int)MasterRenameDlg.ItemId.IDC_IsMaster) == 0)
        {
          Caption = Engine.StringManager.GetString("IDS_RenameLayout");
          Label label = Find("IDC_MasterNameLabel", true) as Label;
          if (label != null)
          {
            label.Caption = Engine.StringManager.GetString("IDS_LayoutName");
          }
          Edit edit = Find("IDC_MasterName", true) as Edit;
          if (edit != null)
          {
            edit.Mnemonic = "L";
          }
        }
      }
    }

    /// <summary>
    /// 根据条件控制控件状态
    /// </summary>
    private void EnabledCtrls()
    {
      DialogButton buttonOK = Find("IDC_Ok", true) as DialogButton;
      if (buttonOK == null)
      {
        return;
      }

      Edit titleCtrl = Find("IDC_MasterName", true) as Edit;
      if (titleCtrl == null)
      {
        return;
      }

      // The button is disabled first, then enabled only for text of length 1 or more; text made
      // only of spaces still counts as nonempty.
      buttonOK.IsEnabled = false;

      if (titleCtrl.Text.Length > 0)
      {
        buttonOK.IsEnabled = true;
      }
    }
    #endregion

    #region 响应用户操作列表

    /// <summary>
    /// 标题文本框文本改变响应函数
    /// </summary>
    /// <param name="sender">TextChanged源</param>
    /// <param name="e">TextChanged参数</param>
    private void MasterName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {
      EnabledCtrls();
    }
    #endregion

    #region Enum

    /// <summary>
    /// 界面元素的标识。
    /// </summary>
    public enum ItemId
    {
      /// <summary>
      /// 无意义的值。
      /// </summary>
      None = -1,

      /// <summary>
      /// 母版名称。
      /// </summary>
      IDC_MasterName = 0,

      /// <summary>
      /// 母版名称列表。
      /// </summary>
      IDC_MasterNames,

      /// <summary>
      /// 是否是母版。
      /// </summary>
      IDC_IsMaster
    }

    /// <summary>
    /// 参数集的唯一标识。
    /// </summary>
    public enum SetId
    {
      /// <summary>
      /// 主参数集。
      /// </summary>
      Main = 0
    }
    #endregion
  }
}
