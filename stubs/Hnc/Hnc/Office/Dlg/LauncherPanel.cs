// Stand-in for the vendor office framework's LauncherPanel (a body panel of the start screen, loaded from a layout).
namespace Hnc.Office.Dlg
{
    public class LauncherPanel : Hnc.Controls.Views.Dialog
    {
        // The panel is initialised once, when the launcher first shows it.
        public LauncherPanel(Hnc.Controls.Engine engine, string xmlName) : base(engine, xmlName) { Loaded += (sender, e) => { if (isInitialized) return; isInitialized = true; OninitPanel(); }; }
        private bool isInitialized;
        protected virtual void OninitPanel() { }
    }
}
