// Stand-in for the vendor office framework's DocPasswordDlg: a dialog editing a parameter set, with the item ids of its set.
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

        public DocPasswordDlg(Engine engine) : base(engine, "DocPasswordDlg") { }
    }
}
