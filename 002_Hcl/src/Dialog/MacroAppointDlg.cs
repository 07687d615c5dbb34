/*
 * Shows the macros of the current script type, lets the user type or pick a macro name, and then
 * runs it, opens it for editing or creates it. All data comes from the host through the events.
 * GetScriptType chooses between the VBS and VBA lists, MacroExists decides which of the Edit and
 * New buttons is shown and whether OK is enabled, and GetObjectMacroName seeds the name box.
 * Running writes the name and a flag into the parameter set and then calls OnOK. GetScriptType and
 * MacroExists are invoked during OnInitDialog, so they must have handlers before the dialog is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using System.Windows.Controls;
using System.Windows.Input;
using HncParameterSetModule;
using System.Windows;
using Hnc.Frame;
using Button = Hnc.Controls.Widgets.Button;
using Visibility = Hnc.Controls.AttrType.Visibility;

namespace Hcl.Dialog
{
  ///<summary>对话框功能</summary>
  internal class MacroAppointDlg : HclParameterSetDlg
  {
    #region constant variable
    // 脚本类型
    private const int HCL_SCRIPT_ERROR = 0x00000001;
    private const int HCL_SCRIPT_NONE = 0x00000002;
    /// <summary>
    /// Only the VBS and VBA values are acted on. The switches compare GetScriptType's result for
    /// equality, so any other value, including combined bits, takes the default branch and changes
    /// nothing.
    /// </summary>
    private const int HCL_SCRIPT_VBS = 0x00000004;
    private const int HCL_SCRIPT_VBA = 0x00000008;
    #endregion

    #region event declare
    /// <summary>
    ///event declare
    /// </summary>
    public event Func<int> GetScriptType;
    /// <summary>
    /// Returning true shows the Edit button, hides New and enables OK; returning false does the
    /// reverse.
    /// </summary>
    public event Func<string, bool> MacroExists;
    /// <summary>
    /// Fills the passed list with macro names and returns whether it succeeded; on false no items
    /// are added to the list box.
    /// </summary>
    public event Func<List<String>, bool> GetVBAList;
    public event Func<List<String>, bool> GetVBSList;
    /// <summary>
    /// Called with the typed name only after OnOK has already run.
    /// </summary>
    public event Func<string, bool> RunMacroEdit;
    /// <summary>
    /// Returning anything but true makes the dialog show a name-error warning; the list is
    /// refreshed either way.
    /// </summary>
    public event Func<string, bool> NewMacro;
    /// <summary>
    /// Its result replaces the name box text on every list refresh and selects the matching list
    /// item.
    /// </summary>
    public event Func<string> GetObjectMacroName;
    #endregion

    /// <summary>
    /// Makes Dispose run only once, so the handlers are cleared and the base is disposed a single
    /// time.
    /// </summary>
    private bool disposed;

    #region MacroAppointDlg

    /// <summary>
    /// With None at -1, IDC_Macro_Name is item 0 and IDC_Macro_Btn_Flag is item 1 of the parameter
    /// set.
    /// </summary>
    public enum ItemId
    {
      None = -1,

      IDC_Macro_Name,
      IDC_Macro_Btn_Flag,
    }

    public enum SetId
    {
      Main,
    }

    public MacroAppointDlg(Engine engine)
      : base(engine, "hcell_macro_runner_dlg.xml")
    {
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
      GetScriptType = null;
      MacroExists = null;
      GetVBAList = null;
      GetVBSList = null;
      RunMacroEdit = null;
      NewMacro = null;
      GetObjectMacroName = null;
    }

    /// <summary>
    /// Wires the control handlers and permanently collapses the Delete button. The list is filled
    /// before OnMacroNameChanged so that the button state is computed from the final list and name.
    /// </summary>
    protected override void OnInitDialog()
    {
      base.OnInitDialog();

      //绑定事件处理
      Edit textName = Find("IDC_Macro_Name", true) as Edit;
      if (textName != null)
        textName.TextChanged += OnChangeEdit;

      Button pEditButton = Find("IDC_Macro_Edit_Button", true) as Button;
      if (pEditButton != null)
        pEditButton.Commanding += OnSelectEdit;

      Button pButtonNew = Find("IDC_Macro_New_Button", true) as Button;
      if (pButtonNew != null)
        pButtonNew.Commanding += OnSelectNewMacro;

      Button pButtonDel = Find("IDC_Macro_Delete_Button", true) as Button;
      if (pButtonDel != null)
        pButtonDel.Visibility = Visibility.Collapsed;

      List listBox = Find("IDC_Macro_List", true) as List;
      if (listBox != null)
      {
        listBox.Commanding += OnSelectChange;
        listBox.ItemDoubleClick += OnItemDoubleClick;
      }

      Button okButton = Find("IDC_Execute", true) as Button;
      if (okButton != null)
      {
        okButton.Caption = Engine.StringManager.GetString("IDS_Ok");
        okButton.Commanding += OnSelectExecute;
      }

      Caption = Engine.StringManager.GetString("IDS_MacroAppointDlg");

      //初始化
      RefreshListBox(0);
      OnMacroNameChanged();
    }

    /// <summary>
    /// Stores the current name box text at item 0 and the flag at item 1; both callers pass 1.
    /// </summary>
    private void MacroAppointRun(int flag)
    {
      Edit textName = Find("IDC_Macro_Name", true) as Edit;
      if (textName != null)
        Set.SetString((int)ItemId.IDC_Macro_Name, textName.Text);

      Set.SetUInt((int)ItemId.IDC_Macro_Btn_Flag, 9, flag);
    }

    private void OnSelectExecute(object sender, EventArgs e)
    {
      MacroAppointRun(1);

      OnOK();
    }

    /// <summary>
    /// Copies the selected item's caption into the name box. Nothing changes when there is no
    /// selection (index -1) or the caption is empty.
    /// </summary>
    private void OnSelectChange(object sender, EventArgs e)
    {
      List listBox = Find("IDC_Macro_List", true) as List;
      Edit textName = Find("IDC_Macro_Name", true) as Edit;
      if (listBox == null || textName == null)
        return;

      int select_current = 0;
      String macro_name = "";
      select_current = listBox.SelectedIndex;
      if (select_current >= 0)
        macro_name = listBox.GetItemAt(select_current).Caption;
      if (macro_name.Length > 0)
      {
        textName.Text = macro_name;
        EnableCtrls();
      }
    }

    private void OnItemDoubleClick(object sender, MouseButtonEventArgs e)
    {
      MacroAppointRun(1);

      OnOK();
    }

    private void OnSelectNewMacro(object sender, EventArgs e)
    {
      Edit textName = Find("IDC_Macro_Name", true) as Edit;
      if (textName == null)
        return;

      string macroName = textName.Text;
      if(NewMacro(macroName) != true)
        Engine.Framework.WarningMessageUsingKey(
          "IDS_MacroNameError", "IDS_MacroRecTitle");

      RefreshListBox(0);
    }

    private void OnChangeEdit(object sender, TextChangedEventArgs e)
    {
      OnMacroNameChanged();
    }

    /// <summary>
    /// EnableCtrls runs first, and the MacroExists result then sets visibility and OK state again,
    /// so the existence check decides the final state. For example, an existing name shows Edit,
    /// hides New and enables OK even when EnableCtrls disabled OK for an empty list. A VBA
    /// IsEnabled = false on Edit is kept, since only visibility is changed here.
    /// </summary>
    private void OnMacroNameChanged()
    {
      Edit textMacroName = Find("IDC_Macro_Name", true) as Edit;
      Button pButtonEdit = Find("IDC_Macro_Edit_Button", true) as Button;
      Button pButtonNew = Find("IDC_Macro_New_Button", true) as Button;
      Button okButton = Find("IDC_Execute", true) as Button;
      if (textMacroName == null || pButtonEdit == null ||
        pButtonNew == null || okButton == null)
        return;

      string macroName = textMacroName.Text;
      EnableCtrls();

      if (MacroExists(macroName))
      {
        pButtonEdit.Visibility = Visibility.Visible;
        pButtonNew.Visibility = Visibility.Collapsed;
        okButton.IsEnabled = true;
      }
      else
      {
        pButtonEdit.Visibility = Visibility.Collapsed;
        pButtonNew.Visibility = Visibility.Visible;
        okButton.IsEnabled = false;
      }
    }

    /// <summary>
    /// Closes the dialog and only then asks the host to edit the typed name; the parameter set is
    /// not written on this path.
    /// </summary>
    private void OnSelectEdit(object sender, EventArgs e)
    {
      Edit textName = Find("IDC_Macro_Name", true) as Edit;
      if (textName == null)
        return;

      OnOK();

      RunMacroEdit(textName.Text);
    }

    /// <summary>
    /// With an empty list, OK is disabled, New is shown and Edit hidden, and the method returns
    /// before GetScriptType is called. Otherwise OK is enabled: VBS shows an enabled Edit and hides
    /// New, while VBA only disables Edit and leaves visibility as it was.
    /// </summary>
    private void EnableCtrls()
    {
      List listBox = Find("IDC_Macro_List", true) as List;
      Button btnEdit = Find("IDC_Macro_Edit_Button", true) as Button;
      Button pButtonNew = Find("IDC_Macro_New_Button", true) as Button;
      Button okButton = Find("IDC_Execute", true) as Button;
      if (listBox == null || btnEdit == null ||
        pButtonNew == null || okButton == null)
        return;

      if (listBox.ItemsCount < 1)
      {
        okButton.IsEnabled = false;
        btnEdit.Visibility = Visibility.Collapsed;
        pButtonNew.Visibility = Visibility.Visible;
        return;
      }
      else
      {
        okButton.IsEnabled = true;
      }

      int type = GetScriptType();
      switch (type)
      {
        case (int)(HCL_SCRIPT_VBS):
          {
            btnEdit.IsEnabled = true;
            btnEdit.Visibility = Visibility.Visible;
            pButtonNew.Visibility = Visibility.Collapsed;
            break;
          }
        case (int)(HCL_SCRIPT_VBA):
          {
            btnEdit.IsEnabled = false;
            break;
          }
        default:
          break;
      }
    }

    /// <summary>
    /// Picks the VBS or VBA source for the list; for any other script type the list and name box
    /// are left untouched.
    /// </summary>
    private void RefreshListBox(int iIndex)
    {
      int type = GetScriptType();
      switch (type)
      {
        case (int)(HCL_SCRIPT_VBS):
          {
            _RefreshList(true, iIndex);
            break;
          }
        case (int)(HCL_SCRIPT_VBA):
          {
            _RefreshList(false, iIndex);
            break;
          }
        default:
          break;
      }
    }

    /// <summary>
    /// Clears the list, fetches the names and sets the name box from GetObjectMacroName even when
    /// fetching failed. On success each name is added, and the one equal to the name box text is
    /// selected. For example, names A and B with object name B give SelectedIndex 1; with duplicate
    /// names the last match stays selected.
    /// </summary>
    private void _RefreshList(bool bVbsScript, int iIndex)
    {
      List listBox = Find("IDC_Macro_List", true) as List;
      Edit textName = Find("IDC_Macro_Name", true) as Edit;
      if (listBox == null || textName == null)
        return;

      listBox.RemoveAll();

      List<string> vecItemName = new List<string>();

      bool succeeded = false;
      if (bVbsScript)
      {
        succeeded = GetVBSList(vecItemName);
      }
      else
      {
        succeeded = GetVBAList(vecItemName);
      }

      textName.Text = GetObjectMacroName();

      if (succeeded)
      {
        // Starts at -1 so the pre-increment gives index 0 for the first item.
        int i = -1;
        foreach(string item in vecItemName)
        {
          ++i;

          Data data = new Data(item, null);
          listBox.AddItem(data);
          if (item == textName.Text)
            listBox.SelectedIndex = i;
        }
      }
    }
    #endregion
  }
}
