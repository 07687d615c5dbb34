// Stand-in for the vendor office framework's SplitCellDlg: the column and row counts a cell is split into, and whether the
// cells are merged before and after.
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class SplitCellDlg : ParameterSetDlg
    {
        // The items of its set, each shown in the layout's control of the same name.
        public enum ItemId
        {
            IDC_SplitDlgColCount,
            IDC_SplitDlgMergeAfter,
            IDC_SplitDlgMergeBefore,
            IDC_SplitDlgRowCount,
        }

        public SplitCellDlg(Engine engine) : base(engine, "common_split_cell_dlg.xml") { }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindNumberEdit(Find("IDC_SplitDlgColCount", true) as INumberEditable, Set, (int)ItemId.IDC_SplitDlgColCount, 4);
            Binder.BindNumberEdit(Find("IDC_SplitDlgRowCount", true) as INumberEditable, Set, (int)ItemId.IDC_SplitDlgRowCount, 4);
            Binder.BindCheck(Find("IDC_SplitDlgMergeBefore", true) as ICheckable, Set, (int)ItemId.IDC_SplitDlgMergeBefore);
            Binder.BindCheck(Find("IDC_SplitDlgMergeAfter", true) as ICheckable, Set, (int)ItemId.IDC_SplitDlgMergeAfter);
        }
    }
}
