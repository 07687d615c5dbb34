using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hcl.Dialog
{
  /// <summary>
  /// Lists the document's macros and runs, edits, creates or deletes the one named in the name
  /// box. Every request goes out through the events the actor handles.
  /// </summary>
  internal class MacroRunnerDlg : HclParameterSetDlg
  {
    private const int HCL_SCRIPT_VBS = 0x00000004;
    private const int HCL_SCRIPT_VBA = 0x00000008;

    public event Func<int> GetScriptType;
    public event Func<string, bool> MacroExists;
    public event Func<List<String>, bool> GetVBAList;
    public event Func<List<String>, bool> GetVBSList;
    public event Func<string, bool> DeleteMacro;
    public event Func<bool> SendScriptEditorDeleteMacro;
    public event Func<string, bool> RunMacroEdit;
    public event Func<string, bool> NewMacro;

    public enum ItemId
    {
      None = -1,

      IDC_Macro_Name,
    }

    public MacroRunnerDlg(Engine engine)
      : base(engine, "hcell_macro_runner_dlg.xml")
    {
    }

    protected override void OnInitDialog()
    {
      base.OnInitDialog();

      Caption = Engine.StringManager.GetString("IDS_MacroRunnerDlg");

      (Find("IDC_Macro_Edit_Button", true) as Button).Commanding += (sender, e) => RunMacroEdit(MacroName);
      (Find("IDC_Macro_New_Button", true) as Button).Commanding += OnSelectNewMacro;
      (Find("IDC_Macro_Delete_Button", true) as Button).Commanding += OnSelectDelete;
      (Find("IDC_Execute", true) as Button).Commanding += (sender, e) => OnOK();
      (Find("IDC_Macro_List", true) as List).Commanding += (sender, e) => MacroName = (Find("IDC_Macro_List", true) as List).SelectedItem?.Caption;

      RefreshList();
    }

    private string MacroName
    {
      get { return (Find("IDC_Macro_Name", true) as Edit).Text; }
      set { (Find("IDC_Macro_Name", true) as Edit).Text = value ?? ""; }
    }

    private void OnSelectNewMacro(object sender, EventArgs e)
    {
      // A name already in use is not created again.
      if (MacroName.Length == 0 || MacroExists(MacroName))
        return;
      if (NewMacro(MacroName))
        RefreshList();
    }

    private void OnSelectDelete(object sender, EventArgs e)
    {
      if (!MacroExists(MacroName))
        return;
      if (DeleteMacro(MacroName))
      {
        SendScriptEditorDeleteMacro();
        MacroName = "";
        RefreshList();
      }
    }

    private void RefreshList()
    {
      List listBox = Find("IDC_Macro_List", true) as List;
      listBox.RemoveAll();

      List<string> names = new List<string>();
      int type = GetScriptType();
      bool succeeded = type == HCL_SCRIPT_VBS ? GetVBSList(names) : type == HCL_SCRIPT_VBA && GetVBAList(names);
      if (!succeeded)
        return;
      foreach (string name in names)
        listBox.AddItem(new Data(name, null));
    }

    /// <summary>
    /// The name in the box is the macro to run.
    /// </summary>
    protected override void OnOK()
    {
      if (MacroName.Length == 0 || !MacroExists(MacroName))
        return;
      Set.SetString((int)ItemId.IDC_Macro_Name, MacroName);
      base.OnOK();
    }
  }
}
