// Stand-in for the vendor office framework's TranslatorLoginWebViewDlg: the translator's web sign-in page; no sign-in service answers here, so it hands back no session.
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class TranslatorLoginWebViewDlg : Hnc.Controls.Views.Dialog
    {
        public TranslatorLoginWebViewDlg(Engine engine) : base(engine, "TranslatorLoginWebViewDlg") { }

        public string GetSessionData() { return null; }
    }
}
