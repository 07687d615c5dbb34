using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// 사용자 지정 목록 대화상자: picks one of the custom lists (options set 1174) as a sort order; OK gives the list as
    /// shown ("a, b, c") in OID_CustomString and its place in the sort-select item.
    /// </summary>
    internal class OptionCustomDlg : HclParameterSetDlg
    {
        public enum ItemId
        {
            ID_CustomString = 0,        // OPTIONCUSTOMDLG_ID.OID_CustomString
            ID_CustomItems = 16385,     // HCLITID_OC_CUSTOM_ITEMS
            ID_SortSelect = 16388,      // HCLITID_OC_SORT_SELECT
        }

        public OptionCustomDlg(Engine engine)
            : base(engine, "hcell_option_custom_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            List list = Find("IDC_CustomList", true) as List;
            HncParameterArray items = Set.GetItemArray((int)ItemId.ID_CustomItems);
            for (int i = 0; items != null && i < items.GetCount(); i++)
            {
                // The list is shown as the sort dialog shows an order: "a, b, c".
                list.AddItem(new Data(items.GetString(i).Replace(",", ", ")));
            }
            list.SelectedIndex = Math.Min(Set.GetInt((int)ItemId.ID_SortSelect), list.ItemsCount - 1);
        }

        protected override void OnOK()
        {
            List list = Find("IDC_CustomList", true) as List;
            if (list.SelectedIndex < 0)
            {
                return;
            }
            Set.SetInt((int)ItemId.ID_SortSelect, 5, list.SelectedIndex);
            Set.SetString((int)ItemId.ID_CustomString, list.SelectedItem.Caption);
            base.OnOK();
        }
    }
}
