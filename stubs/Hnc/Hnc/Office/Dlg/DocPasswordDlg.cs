// Stand-in for the vendor office framework's DocPasswordDlg: the document's passwords, each item of its set in the layout's control IDC_<item>.
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class DocPasswordDlg : ParameterSetDlg
    {
        public enum DlgSet
        {
            IsPaint,
            PassWord,
            PassWordToModify,
            PassWordToOpen,
            PromptToEnterPassWord,
            ReadPassword,
            RecommentReadOnly,
            Title,
        }

        public DocPasswordDlg(Engine engine) : base(engine, "common_doc_password_dlg.xml") { }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            // The Title item is the caption.
            Caption = Set.GetString((int)DlgSet.Title);
            BindItems(typeof(DlgSet));
            // IsPaint: a password is set already, so the box that asks for it again is disabled.
            Hnc.Controls.Widgets.ITextEditable again = Find("IDC_PromptToEnterPassWord", true) as Hnc.Controls.Widgets.ITextEditable;
            if (again != null)
                again.IsEnabled = Set.GetUInt((int)DlgSet.IsPaint) == 0;
        }
    }
}
