// Stand-in for the vendor framework's DlgFactory: makes a framework dialog (Hnc.Office.Dlg.<name>), else the app's dialog class of that name, built with the engine.
namespace Hnc.Office.Dlg
{
    public class DlgFactory
    {
        public DlgFactory(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
        public virtual ParameterSetDlg Create(string dlgName)
        {
            System.Type type = typeof(DlgFactory).Assembly.GetType("Hnc.Office.Dlg." + dlgName);
            // Otherwise the app's own dialog class of that name.
            System.Reflection.Assembly app = System.Reflection.Assembly.GetEntryAssembly();
            if (type == null && app != null)
                type = System.Array.Find(app.GetTypes(), t => t.Name == dlgName && typeof(ParameterSetDlg).IsAssignableFrom(t));
            if (type == null || !typeof(ParameterSetDlg).IsAssignableFrom(type) || type.GetConstructor(new[] { typeof(Hnc.Controls.Engine) }) == null)
                return null;
            return (ParameterSetDlg)System.Activator.CreateInstance(type, Engine);
        }
    }
}
