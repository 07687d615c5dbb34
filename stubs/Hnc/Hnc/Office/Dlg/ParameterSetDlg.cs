// Stand-in for the vendor office framework's ParameterSetDlg: a dialog that edits a parameter set.
using HncParameterSetModule;

namespace Hnc.Office.Dlg
{
    public class ParameterSetDlg : Hnc.Controls.Views.Dialog
    {
        public ParameterSetDlg(Hnc.Controls.Engine engine, string xmlName) : base(engine, xmlName) { }

        public HncParameterSet Set { get; set; }
    }
}
