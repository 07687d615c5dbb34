// Stand-in for the vendor office framework's InsertSymbolDlg: the symbol and equation picker.
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class InsertSymbolDlg : ParameterSetDlg
    {
        public enum InsertSymbolDlgSetItem
        {
            item_equations,
        }

        public InsertSymbolDlg(Engine engine) : base(engine, "common_insert_symbol_dlg.xml") { }

        // The symbol entered is item 0 of the set, its font style item 2.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindEdit(Find("IDC_Symbol", true) as Hnc.Controls.Widgets.ITextEditable, Set, (int)InsertSymbolDlgSetItem.item_equations);
            Binder.BindEdit(Find("IDC_FontStyle", true) as Hnc.Controls.Widgets.ITextEditable, Set, 2);
        }
    }
}
