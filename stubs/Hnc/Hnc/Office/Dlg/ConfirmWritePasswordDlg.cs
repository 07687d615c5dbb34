// Stand-in for the vendor office framework's ConfirmWritePasswordDlg: a dialog editing a parameter set, with the item ids of its set.
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class ConfirmWritePasswordDlg : ParameterSetDlg
    {
        public enum DlgSet
        {
            IsRecommendReadOnly,
            Ok,
            PassWord,
            PassWordToModify,
            ReadPassword,
            RecommendReadOnly,
            Title,
        }

        public ConfirmWritePasswordDlg(Engine engine) : base(engine, "ConfirmWritePasswordDlg") { }
    }
}
