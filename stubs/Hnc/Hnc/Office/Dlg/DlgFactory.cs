// Stand-in for the vendor framework's DlgFactory: makes a framework dialog (Hnc.Office.Dlg.<name>), else a dialog class of that name in the loaded assemblies, built with the engine.
namespace Hnc.Office.Dlg
{
    public class DlgFactory
    {
        public DlgFactory(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
        public virtual ParameterSetDlg Create(string dlgName)
        {
            System.Type type = typeof(DlgFactory).Assembly.GetType("Hnc.Office.Dlg." + dlgName);
            // Otherwise a dialog class of that name in the app or a library it loaded (a dialog library such as HwpDlg).
            foreach (System.Reflection.Assembly assembly in System.AppDomain.CurrentDomain.GetAssemblies())
            {
                System.Type[] types;
                try { types = assembly.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
                type = type ?? System.Array.Find(types, t => t != null && t.Name == dlgName && typeof(ParameterSetDlg).IsAssignableFrom(t));
            }
            if (type == null || !typeof(ParameterSetDlg).IsAssignableFrom(type) || type.GetConstructor(new[] { typeof(Hnc.Controls.Engine) }) == null)
                return null;
            return (ParameterSetDlg)System.Activator.CreateInstance(type, Engine);
        }
    }
}
