/*
 * Shows the macro security level as a radio selection and the registered objects as a list, both
 * read from the parameter set. Changes are passed out through events instead of being written
 * back. The radio index and the level mirror each other around 3. Delete asks for confirmation and
 * raises DeleteObject for the first selected row. The list changes only when
 * UpdateRegisteredObjectList is called again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hnc.Controls;
using Hnc.Office.Dlg;
using Hnc.Controls.Widgets;
using Hnc.Controls.AttrType;
using Hnc.Controls.Views;
using HncParameterSetModule;
using Hnc.Frame;
using Hnc.Controls.Native;
using System.Windows;

namespace Hcl.Dialog
{
  internal class MacroProtectionSettingDlg : HclParameterSetDlg
  {
    #region event declare
    /// <summary>
    ///event declare
    /// </summary>
    public event Action<string, string> DeleteObject;
    /// <summary>
    /// Receives the level already converted from the radio index.
    /// </summary>
    public event Action<int> SecurityLevel;
    #endregion

    /// <summary>
    /// Level = 3 - index, and the same formula turns a level back into an index. For example,
    /// stored level 1 selects index 2, and picking index 0 reports level 3.
    /// </summary>
    private const int SecurityLevelVal = 3;

    private bool disposed;

    #region MacroProtectionSettingDlg
    public enum ItemId
    {
      None = -1,

      IDC_Macro_Protection,
      IDC_ObjectList,
      IDC_MacroRegisterDelet,
    }

    public enum NameId
    {
      registeredObject,
      description,
    }

    public enum SetId
    {
      Main,
    }

    public MacroProtectionSettingDlg(Engine engine)
      : base(engine, "common_macro_protection_setting_dlg.xml")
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
      DeleteObject = null;
      SecurityLevel = null;
    }

    private int ConvertSecurityLevel(int securityLevel)
    {
      return SecurityLevelVal - securityLevel;
    }

    /// <summary>
    /// Item 0 of the set holds the current level. The layout must contain the radio and delete
    /// controls, because the Find results are used directly.
    /// </summary>
    protected override void OnInitDialog()
    {
      base.OnInitDialog();

      Radio secuLevelCntl = Find("IDC_Macro_Protection", true) as Radio;
      secuLevelCntl.SelectedIndex = ConvertSecurityLevel((int)Set.GetUInt(0));
      secuLevelCntl.Commanding += OnChangeSelect;

      Button ProtectionDelete = Find("IDC_MacroRegisterDelete", true) as Button;
      ProtectionDelete.Commanding += Delete;

      UpdateRegisteredObjectList();
    }

    /// <summary>
    /// Rebuilds the list from the array at item 1, where each entry holds the object at string 0
    /// and the description at string 1. The delete button is enabled only when there is at least
    /// one entry.
    /// </summary>
    public void UpdateRegisteredObjectList()
    {
      ListView ProtectionList = Find("IDC_MacroProtectionName", true) as ListView;
      ProtectionList.Clear();

      HncParameterArray pArray = Set.GetItemArray(1);
      int count = pArray.GetCount();

      for (int i = 0; i < count; i++)
      {
        HncParameterSet pSet = pArray.GetItemSet(i);
        string registeredObject = pSet.GetString(0);
        string description = pSet.GetString(1);
        ProtectionList.AddRow(new object[] { registeredObject, description });
      }
      Find("IDC_MacroRegisterDelete", true).IsEnabled
        = (count == 0) ? false : true;
    }

    /// <summary>
    /// Acts only on the first selected row and does nothing without a selection. DeleteObject is
    /// raised only when WarningMessage returns 6; the list itself is not refreshed here.
    /// </summary>
    private void Delete(object sender, EventArgs e)
    {
      ListView ProtectionList = Find("IDC_MacroProtectionName", true) as ListView;
      IList<int> selected_list = ProtectionList.SelectedIndexes;
      if (selected_list.Count == 0)
        return;
      string registeredObject = ProtectionList.GetItem(selected_list[0],
        (int)NameId.registeredObject, false) as string;
      string description = ProtectionList.GetItem(selected_list[0],
        (int)NameId.description, false) as string;
      string warningMsg =
        Engine.StringManager.GetString("IDS_SCRMACRO_SECURITY_TITLE");
      string msg = Engine.StringManager.GetString("IDS_SCRMACRO_SECURITY_DELETE");
      int result = Engine.Framework.WarningMessage(msg, warningMsg, 4);
      if (result == 6)
      {
        DeleteObject(registeredObject, description);
      }
    }

    /// <summary>
    /// The sender must implement ISelectable, since it is cast directly.
    /// </summary>
    private void OnChangeSelect(object sender, EventArgs e)
    {
      ISelectable item = (ISelectable)sender;
      SecurityLevel(ConvertSecurityLevel(item.SelectedIndex));
    }
    #endregion
  }
}
