// Stand-in for the vendor framework's DlgFactory: makes a framework dialog by name (no framework dialogs here, so none).
namespace Hnc.Office.Dlg
{
    public class DlgFactory
    {
        public DlgFactory(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
        public virtual ParameterSetDlg Create(string dlgName) { return null; }
    }
}
