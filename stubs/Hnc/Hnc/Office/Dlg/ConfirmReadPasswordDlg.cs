// Stand-in for the vendor office framework's ConfirmReadPasswordDlg: asks for the password to open, each item of its set in the layout's control IDC_<item>.
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class ConfirmReadPasswordDlg : ParameterSetDlg
    {
        public enum DlgSet
        {
            Ok,
            PassWord,
            PassWordToOpen,
            ReadPassword,
            Title,
        }

        public ConfirmReadPasswordDlg(Engine engine) : base(engine, "common_confirm_read_password_dlg.xml") { }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            // The Title item is the caption.
            Caption = Set.GetString((int)DlgSet.Title);
            BindItems(typeof(DlgSet));
        }
    }
}
