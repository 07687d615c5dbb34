// Stand-in for the vendor office framework's WebQnADlg: the web question-and-answer page.
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class WebQnADlg : Hnc.Controls.Views.Dialog
    {
        public WebQnADlg(Engine engine) : base(engine, "WebQnADlg") { }
    }
}
