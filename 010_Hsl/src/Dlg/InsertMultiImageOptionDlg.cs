/*
 * Shows the option dialog for inserting several images at once, loaded from
 * hshow_insert_multi_image_option_dlg.xml, with two selection controls tied to slots 0 and 1 of
 * the dialog's parameter set. On initialisation it binds both controls, subscribes to changes of
 * the current-page control, sets the layout combo's enabled state from the current selection and
 * puts focus on the current-page radio. Each later change of the current-page selection re-runs
 * the same enabling rule, so the layout combo is usable only while option index 1 is selected.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
  /// <summary>
  /// 图片批量插入选项窗口。
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  internal class InsertMultiImageOptionDlg : ParameterSetDlg
  {
    /// <summary>
    /// 初始化 Hsl.Dlg.InsertMultiImageOptionDlg 类的新实例。
    /// </summary>
    /// <param name="engine">
    /// 引擎对象。
    /// </param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public InsertMultiImageOptionDlg(Engine engine)
      : base(engine, "hshow_insert_multi_image_option_dlg.xml")
    {
    }

    /// <summary>
    /// 在显示窗口之前初始化对话框。
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    protected override void OnInitDialog()
    {
      base.OnInitDialog();
      // Binding comes before EnableButtons, so the enabling rule sees the selection the binding
      // has loaded rather than a default one.
      SetupBinder();
      InitCommanding();
      // Runs the enabling rule once at start, so the combo's initial state matches the initial
      // selection instead of waiting for a Commanding event.
      EnableButtons();
      SetFocusCtrl();
    }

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
      /// 当前页。
      /// </summary>
      IDC_CurrentPage = 0,

      /// <summary>
      /// 插入版式下拉列表框。
      /// </summary>
      IDC_InsertLayout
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

    #region 私有方法

    /// <summary>
    /// 选中不同类型时控制控件的Enabled属性。
    /// </summary>
    /// <param name="sender">事件起始源</param>
    /// <param name="e">事件参数</param>
    private void SelectType_Commanding(object sender, EventArgs e)
    {
      EnableButtons();
    }

    /// <summary>
    /// 绑定界面数据。
    /// </summary>
    private void SetupBinder()
    {
      // Each control is bound only if it is found and implements ISelectEditable; a missing one is
      // skipped and its Set slot stays unbound. The slot index is the ItemId value: 0 for current
      // page, 1 for insert layout.
      ISelectEditable curPageCtrl = Find("IDC_CurrentPage", true) as ISelectEditable;
      if (curPageCtrl != null)
      {
        Binder.BindSelect(curPageCtrl, Set, (int)InsertMultiImageOptionDlg.ItemId.IDC_CurrentPage,
          (int)ApplicationDataType.HncEnum);
      }
      ISelectEditable insertLayoutCtrl = Find("IDC_InsertLayout", true) as ISelectEditable;
      if (insertLayoutCtrl != null)
      {
        Binder.BindSelect(insertLayoutCtrl, Set, (int)InsertMultiImageOptionDlg.ItemId.IDC_InsertLayout,
          (int)ApplicationDataType.HncEnum);
      }
    }

    /// <summary>
    /// 添加控件命令。
    /// </summary>
    private void InitCommanding()
    {
      ISelectEditable curPageCtrl = Find("IDC_CurrentPage", true) as ISelectEditable;
      if (curPageCtrl != null)
      {
        curPageCtrl.Commanding += new EventHandler(SelectType_Commanding);
      }
    }

    /// <summary>
    /// 控制Combo控件的可用状态。
    /// </summary>
    private void EnableButtons()
    {
      ISelectEditable curPageCtrl = Find("IDC_CurrentPage", true) as ISelectEditable;
      // If either control is missing, the method returns and the combo keeps whatever enabled
      // state it had.
      if (curPageCtrl == null)
      {
        return;
      }

      Combo insertLayout = Find("IDC_InsertLayout", true) as Combo;
      if (insertLayout == null)
      {
        return;
      }

      // Example: selection 1 enables the layout combo; selection 0 or any other index disables it.
      if (curPageCtrl.SelectedIndex == 1)
      {
        insertLayout.IsEnabled = true;
      }
      else
      {
        insertLayout.IsEnabled = false;
      }
    }

    /// <summary>
    /// 对话框初始化完成即设置光标。
    /// </summary>
    private void SetFocusCtrl()
    {
      // Focus is set only when the control under this name is a Radio; any other control type gets
      // no focus.
      Radio radio = Find("IDC_CurrentPage", true) as Radio;
      if (radio != null)
      {
        radio.Focus();
      }
    }
    #endregion
  }
}
