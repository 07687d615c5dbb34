using System;
using Hcl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls;
using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
    /// <summary>
    /// The display tab and the font-list reset of the options dialog.
    /// </summary>
    internal partial class ConfigDlg
    {
        #region << 표시설정 BindData >>
        void initControl_DisplayTab()
        {
            Binder.BindNumberEdit(Find("IDC_SheetCount", true) as INumberEditable, Set, (int)ItemId.IDC_SheetCount, 8);
            Binder.BindCheck(Find("IDC_IsShowEditBar", true) as ICheckable, Set, (int)ItemId.IDC_IsShowEditBar, false);
            Binder.BindCheck(Find("IDC_IsShowStatusBar", true) as ICheckable, Set, (int)ItemId.IDC_IsShowStatusBar, false);
            Binder.BindCheck(Find("IDC_IsShowCellRow", true) as ICheckable, Set, (int)ItemId.IDC_IsShowCellRow, false);
            Binder.BindCheck(Find("IDC_IsShowCellCol", true) as ICheckable, Set, (int)ItemId.IDC_IsShowCellCol, false);
            Binder.BindCheck(Find("IDC_IsCirCularRow", true) as ICheckable, Set, (int)ItemId.IDC_IsCirCularRow, false);
            Binder.BindCheck(Find("IDC_IsShowFunctionTooltip", true) as ICheckable, Set, (int)ItemId.IDC_IsShowFunctionTooltip, false);
            Binder.BindSelect(Find("IDC_Memo", true) as ISelectEditable, Set, (int)ItemId.IDC_Memo, 8);
            Binder.BindCheck(Find("IDC_IsHeading", true) as ICheckable, Set, (int)ItemId.IDC_IsHeading, false);
            Binder.BindCheck(Find("IDC_IsZero", true) as ICheckable, Set, (int)ItemId.IDC_IsZero, false);
            Binder.BindCheck(Find("IDC_IsPageBreak", true) as ICheckable, Set, (int)ItemId.IDC_IsPageBreak, false);
            Binder.BindCheck(Find("IDC_IsGridLine", true) as ICheckable, Set, (int)ItemId.IDC_IsGridLine, false);
            Binder.BindCheck(Find("IDC_IsFormula", true) as ICheckable, Set, (int)ItemId.IDC_IsFormula, false);
            Binder.BindCheck(Find("IDC_IsSheetDirectionChange", true) as ICheckable, Set, (int)ItemId.IDC_IsSheetDirectionChange, false);
            Binder.BindCheck(Find("IDC_IsHorzScroll", true) as ICheckable, Set, (int)ItemId.IDC_IsHorzScroll, false);
            Binder.BindCheck(Find("IDC_IsVertScroll", true) as ICheckable, Set, (int)ItemId.IDC_IsVertScroll, false);
            Binder.BindCheck(Find("IDC_IsSheetTab", true) as ICheckable, Set, (int)ItemId.IDC_IsSheetTab, false);

            // 표준 글꼴, 글꼴 크기, 기본 단위: the framework's shared lists; the entries OnApply_DisplayTab reads back are
            // selected by caption, the unit by the engine's.
            Combo comboFontType = Find("IDC_FontType", true) as Combo;
            FillSharedList(comboFontType, "IDD_FontName");
            comboFontType.SelectedIndex = comboFontType.FindString(Set.GetString((short)ItemId.ID_FontType));
            Combo comboFontSize = Find("IDC_FontSize", true) as Combo;
            FillSharedList(comboFontSize, "IDD_FontSize");
            comboFontSize.SelectedIndex = comboFontSize.FindString(Set.GetUInt((short)ItemId.ID_FontSize).ToString());
            Combo comboDefaultUnit = Find("IDC_DefaultUnit", true) as Combo;
            FillSharedList(comboDefaultUnit, "IDD_Unit");
            for (int i = 0; i < comboDefaultUnit.ItemsCount; i++)
            {
                if (Engine.DefaultUnit.Equals(comboDefaultUnit.GetItemData(i)))
                    comboDefaultUnit.SelectedIndex = i;
            }

            // 눈금선
            ColorButton buttonGridLineColor = Find("IDC_GridLineColor", true) as ColorButton;
            buttonGridLineColor.ColorInfo.ArgbValue = HclUtil.IntToColor(Set.GetUInt((short)ItemId.ID_GridLineColor));
        }
        private static void FillSharedList(Combo combo, string name)
        {
            foreach (Data data in HclDlgApp.DataSourceManager.GetAt(name))
            {
                combo.AddItem(data);
            }
        }
        #endregion

        #region << 글꼴 목록 복구 >>
        /// <summary>
        /// Rebuilds the font categories from the engine's font list, after the user agrees.
        /// </summary>
        private void OnFontListDefault_Commanding(object sender, EventArgs e)
        {
            if (Engine.Framework.WarningMessageUsingKey("IDS_FontListDefaultMsg", "", 4, null, 0, "") != 6)
            {
                return;
            }
            (Engine as OfficeControlEngine).FontListInfoManager.Init();
        }
        #endregion
    }
}
