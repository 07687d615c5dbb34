// Stand-in for the vendor office framework's MoreViewDlg (the options dialog's extra view settings).
namespace Hnc.Office.Dlg
{
    public class MoreViewDlg : ParameterSetDlg
    {
        public MoreViewDlg(Hnc.Controls.Engine engine) : base(engine, "common_moreview_dlg.xml") { }
        public void Dispose() { }
    }
}
