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
    }
}
