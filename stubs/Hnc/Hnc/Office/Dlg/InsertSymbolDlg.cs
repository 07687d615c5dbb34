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

        public InsertSymbolDlg(Engine engine) : base(engine, "InsertSymbolDlg") { }
    }
}
