// Stand-in for the vendor office framework's ConfirmReadPasswordDlg: a dialog editing a parameter set, with the item ids of its set.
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

        public ConfirmReadPasswordDlg(Engine engine) : base(engine, "ConfirmReadPasswordDlg") { }
    }
}
