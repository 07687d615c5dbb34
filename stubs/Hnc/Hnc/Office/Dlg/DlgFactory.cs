// Stand-in for the vendor framework's DlgFactory: makes a framework dialog (Hnc.Office.Dlg.<name>, built with the engine) by name.
namespace Hnc.Office.Dlg
{
    public class DlgFactory
    {
        public DlgFactory(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
        public virtual ParameterSetDlg Create(string dlgName)
        {
            System.Type type = typeof(DlgFactory).Assembly.GetType("Hnc.Office.Dlg." + dlgName);
            if (type == null || !typeof(ParameterSetDlg).IsAssignableFrom(type) || type.GetConstructor(new[] { typeof(Hnc.Controls.Engine) }) == null)
                return null;
            return (ParameterSetDlg)System.Activator.CreateInstance(type, Engine);
        }
    }
}
