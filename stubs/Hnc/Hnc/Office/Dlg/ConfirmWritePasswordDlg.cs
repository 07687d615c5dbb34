// Stand-in for the vendor office framework's ConfirmWritePasswordDlg: asks for the password to modify, each item of its set in the layout's control IDC_<item>.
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

        public ConfirmWritePasswordDlg(Engine engine) : base(engine, "common_confirm_write_password_dlg.xml") { }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            // The Title item is the caption.
            Caption = Set.GetString((int)DlgSet.Title);
            // RecommendReadOnly: whether opening read-only is chosen when the engine's set gives no choice.
            if (!Set.ItemExist((int)DlgSet.IsRecommendReadOnly))
                Set.SetUInt((int)DlgSet.IsRecommendReadOnly, HslCore.CppSimpleType.CppUnsignedInt, Set.GetUInt((int)DlgSet.RecommendReadOnly));
            BindItems(typeof(DlgSet));
        }
    }
}
