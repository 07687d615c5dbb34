// Stand-in for the vendor office framework's PdfSecurityConfigDlg: the passwords, permissions and encryption a PDF is saved with.
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class PdfSecurityConfigDlg : ParameterSetDlg
    {
        // The items of its set (HNCSETID_PDF_SECURITY_ACTION) that the user sets.
        public enum DlgSet
        {
            UserPassword = 0x7004,
            OwnerPassword = 0x7005,
            Permissions = 0x7006,
            Level = 0x7007,
            AuthenticationMode = 0x7008,
        }

        public PdfSecurityConfigDlg(Hnc.Controls.Engine engine) : base(engine, "common_pdf_security_config_dlg.xml") { }

        // Each control IDC_<item> shows its item and writes the user's entry back.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindEdit(Find("IDC_UserPassword", true) as ITextEditable, Set, (int)DlgSet.UserPassword);
            Binder.BindEdit(Find("IDC_OwnerPassword", true) as ITextEditable, Set, (int)DlgSet.OwnerPassword);
            Binder.BindSelect(Find("IDC_Permissions", true) as ISelectEditable, Set, (int)DlgSet.Permissions);
            Binder.BindSelect(Find("IDC_Level", true) as ISelectEditable, Set, (int)DlgSet.Level);
            Binder.BindSelect(Find("IDC_AuthenticationMode", true) as ISelectEditable, Set, (int)DlgSet.AuthenticationMode);
        }
    }
}
