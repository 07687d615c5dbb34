// Stand-in for the vendor office framework's ParameterSetDlg: a dialog that edits a parameter set.
using HncParameterSetModule;

namespace Hnc.Office.Dlg
{
    public class ParameterSetDlg : Hnc.Controls.Views.Dialog
    {
        public ParameterSetDlg(Hnc.Controls.Engine engine, string xmlName) : base(engine, xmlName) { }

        public HncParameterSet Set { get; set; }
        public bool IsModeless { get; private set; }
        // Shows and edits each item of the set (an enum of its ids) in the layout's control IDC_<item>: a check box, or a text or password box.
        protected void BindItems(System.Type items)
        {
            foreach (object item in System.Enum.GetValues(items))
            {
                Hnc.Controls.IView control = Find("IDC_" + item, true);
                if (control is Hnc.Controls.Widgets.ICheckable)
                    Binder.BindCheck((Hnc.Controls.Widgets.ICheckable)control, Set, (int)item);
                else
                    Binder.BindEdit(control as Hnc.Controls.Widgets.ITextEditable, Set, (int)item);
            }
        }
        // Shows the dialog without waiting for it to close, in the dialog's own window (which Close closes).
        public new void Show() { IsModeless = true; base.Show(); }
        // The DRM check of a command button: asks the check the actor subscribed (CheckDRMCommand).
        protected virtual bool OnCheckDRMCommand(Hnc.Controls.Widgets.Widget ctrl) { return base.OnCheckDRMCommand(ctrl); }
    }
}
