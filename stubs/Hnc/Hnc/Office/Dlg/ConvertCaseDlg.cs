// Stand-in for the vendor office framework's ConvertCaseDlg: the case the selected text is changed to.
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class ConvertCaseDlg : ParameterSetDlg
    {
        // The case chosen (item 0): the position of its option in the layout's group, in the order of the engine's case
        // actions (sentence, lower, upper, each word capitalized, toggled).
        public enum DlgSet
        {
            CaseType,
        }

        public ConvertCaseDlg(Engine engine) : base(engine, "common_convert_case_dlg.xml") { }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindSelect(Find("IDC_CaseType", true) as ISelectEditable, Set, (int)DlgSet.CaseType, 6);
        }
    }
}
