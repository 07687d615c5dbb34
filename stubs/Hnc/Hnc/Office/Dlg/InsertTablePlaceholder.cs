// Stand-in for the vendor office framework's InsertTablePlaceholder dialog: the row and column counts of a table placeholder.
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class InsertTablePlaceholder : ParameterSetDlg
    {
        public enum DlgSet
        {
            Row,
            Column,
        }

        public InsertTablePlaceholder(Engine engine) : base(engine, "common_insert_table_placeholder_dlg.xml") { }
        // The counts are typed in the layout's IDC_Row and IDC_Column.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindNumberEdit(Find("IDC_Row", true) as INumberEditable, Set, (int)DlgSet.Row, 7);
            Binder.BindNumberEdit(Find("IDC_Column", true) as INumberEditable, Set, (int)DlgSet.Column, 7);
        }
    }
}
