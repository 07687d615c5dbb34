// Stand-in for the vendor office framework's InsertTableDlg: the row and column counts of a new table.
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class InsertTableDlg : ParameterSetDlg
    {
        // The items of its set, numbered as the app's converter numbers them (its dialog parameters 0 and 1).
        public enum DlgSet
        {
            Row = 9,
            Column = 10,
        }

        public InsertTableDlg(Engine engine) : base(engine, "common_insert_table_dlg.xml") { }
        // The counts are typed in the layout's IDC_Row and IDC_Column.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindNumberEdit(Find("IDC_Row", true) as INumberEditable, Set, (int)DlgSet.Row, 7);
            Binder.BindNumberEdit(Find("IDC_Column", true) as INumberEditable, Set, (int)DlgSet.Column, 7);
        }
    }
}
