/*
 * Shows the dialog laid out by common_printing_dlg_hwp.xml under the id string PrintingDlg; all of
 * its behavior comes from the base dialog.
 */
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HncBaseModule;
using HncParameterSetModule;
using HncOfficeModule;
using Hwp.XControl;
using HwpEngineWrapper;
using Hnc.Frame;

namespace Hwp.Dlg
{
    #region PrintingDlg
    class PrintingDlg : XControl.Dialog
    {
        public PrintingDlg(Engine engine)
            : base(engine, "common_printing_dlg_hwp.xml", "PrintingDlg")
        {
        }
    }
    #endregion
}
