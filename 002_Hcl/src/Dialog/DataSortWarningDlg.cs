/*
 * Asks how text-formatted numbers found in the sort range should be treated. It writes the answer
 * into the sort dialog's own parameter set as ID_ConvertToNum before closing.
 */
using HclAppModule;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hcl.Dialog
{
    #region DataSortWarningDlg文件 HclParameterSetDlg

    /// <summary>
    /// 用于处理 【检查包含文本型数字的范围】的对话框
    /// </summary>
    internal class DataSortWarningDlg : HclParameterSetDlg
    {
        public DataSortWarningDlg(Engine engine, HclMarker marker, HncParameterSet sortDlgSet)
            : base(engine, "hcell_data_sort_warning_dlg.xml")
        {
            this.Marker = marker;
            this.Set = sortDlgSet;
        }

        protected override void OnOK()
        {
            var radio1 = Find("IDS_SortWarningRadio1", true) as ICheckable;
            if (radio1 != null)
            {
                //未选中（选中的"将文本型数字作为文本排序"。因此是false）
                Set.SetInt((int)DataSortDlg.ItemId.ID_ConvertToNum, 5, (radio1.IsChecked == true) ? 0 : 1);
            }

            base.OnOK();
        }
    }

    #endregion
}
