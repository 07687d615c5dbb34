using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// 사용자 지정 자동 필터 대화상자 (HCLSETID_FILTER_CUSTOM): one or two conditions on the field, joined by and/or;
    /// operators are picked from the engine's operator list, operands typed or picked from the field's values.
    /// </summary>
    internal class DataFilterCustomDlg : HclParameterSetDlg
    {
        public enum ItemId
        {
            ID_FieldName = 16385,
            IDC_Operator1 = 16386,
            IDC_Operand1 = 16387,
            IDC_Operator2 = 16388,
            IDC_Operand2 = 16389,
            IDC_Connector = 16390,
            ID_OperatorList = 16391,
            ID_OperandList = 16392,
        }

        public DataFilterCustomDlg(Engine engine)
            : base(engine, "hcell_data_filter_custom_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Label field = Find("IDC_FieldName", true) as Label;
            field.Caption = Set.GetString((int)ItemId.ID_FieldName);
            foreach (ItemId id in new[] { ItemId.IDC_Operator1, ItemId.IDC_Operator2 })
            {
                Combo combo = Find(id.ToString(), true) as Combo;
                Fill(combo, Set.GetItemArray((int)ItemId.ID_OperatorList));
                Binder.BindSelect(combo, Set, (int)id);
            }
            foreach (ItemId id in new[] { ItemId.IDC_Operand1, ItemId.IDC_Operand2 })
            {
                Combo combo = Find(id.ToString(), true) as Combo;
                Fill(combo, Set.GetItemArray((int)ItemId.ID_OperandList));
                Binder.BindEdit(combo, Set, (int)id);
            }
            // 0: and, 1: or.
            Binder.BindSelect(Find("IDC_Connector", true) as ISelectEditable, Set, (int)ItemId.IDC_Connector);
        }

        private static void Fill(Combo combo, HncParameterArray items)
        {
            for (int i = 0; items != null && i < items.GetCount(); i++)
            {
                combo.AddItem(new Data(items.GetString(i)));
            }
        }

        protected override void OnOK()
        {
            // The first condition is needed; the dialog stays open without it.
            if (Set.GetInt((int)ItemId.IDC_Operator1) < 0 || Set.GetString((int)ItemId.IDC_Operand1).Length == 0)
            {
                return;
            }
            base.OnOK();
        }
    }
}
