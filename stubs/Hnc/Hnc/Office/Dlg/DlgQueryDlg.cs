// Stand-in for the vendor office framework's DlgQueryDlg (the ODBC connection and query dialog).
namespace Hnc.Office.Dlg
{
    public class DlgQueryDlg : ParameterSetDlg
    {
        public enum ItemId
        {
        IDC_ConnectString,
        IDC_EditQuery,
        }
        public DlgQueryDlg(Hnc.Controls.Engine engine) : base(engine, "common_query_dlg.xml") { }
        // The connection string and the query are edited in the boxes of their ids.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindEdit(Find("IDC_ConnectString", true) as Hnc.Controls.Widgets.ITextEditable, Set, (int)ItemId.IDC_ConnectString);
            Binder.BindEdit(Find("IDC_EditQuery", true) as Hnc.Controls.Widgets.ITextEditable, Set, (int)ItemId.IDC_EditQuery);
        }
    }
}
