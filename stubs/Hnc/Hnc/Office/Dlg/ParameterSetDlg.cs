// Stand-in for the vendor office framework's ParameterSetDlg: a dialog that edits a parameter set.
using HncParameterSetModule;

namespace Hnc.Office.Dlg
{
    public class ParameterSetDlg : Hnc.Controls.Views.Dialog
    {
        public ParameterSetDlg(Hnc.Controls.Engine engine, string xmlName) : base(engine, xmlName) { }

        public HncParameterSet Set { get; set; }
        public bool IsModeless { get; private set; }
        // Shows the dialog without waiting for it to close.
        public void Show() { IsModeless = true; System.Windows.Window window = new System.Windows.Window { Content = this, SizeToContent = System.Windows.SizeToContent.WidthAndHeight }; OnInitDialog(); window.Show(); }
        // The DRM check of a command button: the stand-in has no DRM module, so nothing is blocked.
        protected virtual bool OnCheckDRMCommand(Hnc.Controls.Widgets.Widget ctrl) { return true; }
    }
}
