// Stand-in for the vendor office framework's DocSecurityDlg (document security options, loaded from the app's layout).
namespace Hnc.Office.Dlg
{
    public class DocSecurityDlg : ParameterSetDlg
    {
        public DocSecurityDlg(Hnc.Controls.Engine engine, string xmlName) : base(engine, xmlName) { }
    }
}
