/*
 * Asks for a name for a macro being recorded, proposing "Macro" followed by the host's macro
 * count, with a fixed, read-only save position. On OK the name is first checked by DocProxy, and
 * the int from MacroExists then decides whether to delete an existing macro and accept, stay open,
 * close, or simply accept. Both accepting paths mark the document as modified.
 */
using System;
using Hnc.Controls;
using Hnc.Office.Dlg;
using Hnc.Controls.Widgets;
using Hnc.Controls.AttrType;
using Hnc.Controls.Views;
using HncParameterSetModule;
using Hnc.Frame;
using Hnc.Controls.Native;
using System.Windows;
using Hnc.Office.Controls;

namespace Hcl.Dialog
{
  internal class MacroRecorderDlg : HclParameterSetDlg
  {
    // 宏名称
    private const string MACRO_NAME = "Macro";

    // 宏最大数
    private const int MAX_MACRO_COUNT = 100;

    private const int MAX_MACRO_TEXT_LENGTH = 64;

    #region event declare
    /// <summary>
    ///event declare
    /// </summary>
    public event Func<int> GetMacroCount;
    /// <summary>
    /// Its int result is matched against 6, 7 and 2 in OnOK; any other value is treated like 1.
    /// </summary>
    public event Func<string, int> MacroExists;
    #endregion

    private bool disposed;

    public enum ItemId
    {
      None = -1,

      IDC_Macro_Name,
      IDC_Macro_Save_Position,
    }

    public enum SetId
    {
      Main,
    }

    public MacroRecorderDlg(Engine engine)
      : base(engine, "hcell_macro_recorder_dlg.xml")
    {
    }

    /// <summary>
    /// The name edit is bound to the set before its default text is assigned. For example, a count
    /// of 3 proposes "Macro3". GetMacroCount must have a handler.
    /// </summary>
    protected override void OnInitDialog()
    {
      base.OnInitDialog();

      int nMacroCnt = 0;

      // 绑定事件处理
      Binder.BindEdit((Edit)Find("IDC_Macro_Name", true),
        Set, 0x4001, false);
      (Find("IDC_Macro_Save_Position", true) as Edit).Text
        = Engine.StringManager.GetString("IDS_Macro_Save_Local");
      (Find("IDC_Macro_Save_Position", true) as Edit).IsEditable = false;
      (Find("IDC_Macro_Save_Position", true) as Edit).IsEnabled = false;

      nMacroCnt = GetMacroCount();
      (Find("IDC_Macro_Name", true) as Edit).Text
        = String.Concat(MACRO_NAME, nMacroCnt);
      (Find("IDC_Macro_Name", true) as Edit).IsEditable = true;
    }


    protected override void Dispose(bool disposing)
    {
      if (disposed)
        return;

      if (disposing)
        UnregisterEvent();

      base.Dispose(disposing);
      disposed = true;
    }

    private void UnregisterEvent()
    {
      GetMacroCount = null;
      MacroExists = null;
    }

    protected override void OnInitFocus()
    {
      Edit macroName = Find("IDC_Macro_Name", true) as Edit;
      if (macroName != null)
        macroName.Focus();
    }

    /// <summary>
    /// An invalid name shows a warning and leaves the dialog open. Code 6 deletes the same-named
    /// macro from the document and accepts, 7 keeps the dialog open, 2 calls Close without
    /// base.OnOK, and 1 or any other value accepts.
    /// </summary>
    protected override void OnOK()
    {
      var macroName = GetMacroName();
      int exists = 1;

      if (CheckName(macroName) != true)
      {
        Engine.Framework.WarningMessageUsingKey(
          "IDS_MacroNameError", "IDS_MacroRecTitle");
        return;
      }

      exists = MacroExists(macroName);

      switch (exists)
      {
        case 6:
          DocProxy.SetModifiedFlag(true);

          // 删除指定マクロ
          DocProxy.DeleteMacro(macroName);
          DocProxy.SetModifiedFlag(true);
          base.OnOK();
          break;
        case 7:
          return;
        case 2:
          Close();
          return;
        case 1:
        default:
          DocProxy.SetModifiedFlag(true);
          base.OnOK();
          break;
      }
      return;
    }

    /// <summary>
    /// Returns the text currently in the name box, which must be present in the layout.
    /// </summary>
    public string GetMacroName()
    {
      string strMacroName = (Find("IDC_Macro_Name", true) as Edit).Text;

      return strMacroName;
    }

    /// <summary>
    /// Validity is decided entirely by DocProxy.IsValidMacroName.
    /// </summary>
    private bool CheckName(string strMacroName)
    {
      return DocProxy.IsValidMacroName(strMacroName);
    }
  }
}
