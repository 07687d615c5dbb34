/*
 * Shows the master layout dialog from hshow_slide_master_layout_dlg.xml, with five check boxes
 * bound to slots 0 to 4 of the dialog's parameter set: title, text, date, slide number and footer.
 * After binding, any check box whose slot holds a nonzero value is disabled, so that item cannot
 * be changed in this dialog.
 */
using System;
using System.Reflection;
using System.Resources;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
  /// <summary>
  /// 母版布局设置窗口。
  /// </summary>
  internal class MasterLayoutDlg : ParameterSetDlg
  {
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
      /// 标题。
      /// </summary>
      IDC_Title = 0,

      /// <summary>
      /// 正文。
      /// </summary>
      IDC_Text,

      /// <summary>
      /// 日期。
      /// </summary>
      IDC_Date,

      /// <summary>
      /// 幻灯片编号。
      /// </summary>
      IDC_SlideNumber,

      /// <summary>
      /// 页脚。
      /// </summary>
      IDC_Footer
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

    #region 构造函数

    /// <summary>
    /// 初始化 MasterLayoutDlg 类的新实例。
    /// </summary>
    /// <param name="engine">
    /// 引擎对象。
    /// </param>
    public MasterLayoutDlg(Engine engine)
      : base(engine, "hshow_slide_master_layout_dlg.xml")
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

      // All five controls must be found before anything is bound; if any one is missing the method
      // returns, and no check box is bound or disabled. The hard cast raises an exception if a
      // control of another type exists under one of these names.
      Check titleCheck = (Check)Find("IDC_Title", true);
      if (titleCheck == null)
      {
        return;
      }

      Check textCheck = (Check)Find("IDC_Text", true);
      if (textCheck == null)
      {
        return;
      }
      Check dateCheck = (Check)Find("IDC_Date", true);
      if (dateCheck == null)
      {
        return;
      }
      Check slideNumberCheck = (Check)Find("IDC_SlideNumber", true);
      if (slideNumberCheck == null)
      {
        return;
      }
      Check footerCheck = (Check)Find("IDC_Footer", true);
      if (footerCheck == null)
      {
        return;
      }
      // Binding looks each control up again and passes it as ICheckable; the slot index is the
      // ItemId value, for example 3 for the slide-number box.
      Hnc.Office.Dlg.Binder.BindCheck(Find("IDC_Title", true) as ICheckable, Set,
      (int)MasterLayoutDlg.ItemId.IDC_Title, false);
      Hnc.Office.Dlg.Binder.BindCheck(Find("IDC_Text", true) as ICheckable, Set,
      (int)MasterLayoutDlg.ItemId.IDC_Text, false);
      Hnc.Office.Dlg.Binder.BindCheck(Find("IDC_Date", true) as ICheckable, Set,
      (int)MasterLayoutDlg.ItemId.IDC_Date, false);
      Hnc.Office.Dlg.Binder.BindCheck(Find("IDC_SlideNumber", true) as ICheckable, Set,
      (int)MasterLayoutDlg.ItemId.IDC_SlideNumber, false);
      Hnc.Office.Dlg.Binder.BindCheck(Find("IDC_Footer", true) as ICheckable, Set,
      (int)MasterLayoutDlg.ItemId.IDC_Footer, false);

      // Disabling runs after binding, so it reads the same Set values the check boxes were just
      // loaded from.
      EnableControl(titleCheck, (int)MasterLayoutDlg.ItemId.IDC_Title);
      EnableControl(textCheck, (int)MasterLayoutDlg.ItemId.IDC_Text);
      EnableControl(dateCheck, (int)MasterLayoutDlg.ItemId.IDC_Date);
      EnableControl(slideNumberCheck, (int)MasterLayoutDlg.ItemId.IDC_SlideNumber);
      EnableControl(footerCheck, (int)MasterLayoutDlg.ItemId.IDC_Footer);
    }

    /// <summary>
    /// 如果这个字段的值不为 0，则对应的控件将禁用。
    /// </summary>
    /// <param name="check">母版布局各个项的控件</param>
    /// <param name="ItemIndex">控件在Set中的索引</param>
    private void EnableControl(Check check, int ItemIndex)
    {
      // This only ever disables: a value of 0 leaves the control's enabled state as it was.
      // Example: an IDC_Date slot holding 1 disables the date box; holding 0 leaves it alone.
      if (Set.GetUInt(ItemIndex) != 0)
      { check.IsEnabled = false; }
    }
    #endregion
  }
}
