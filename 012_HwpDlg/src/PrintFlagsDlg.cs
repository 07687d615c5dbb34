/*
 * Shows the dialog laid out by common_print_flags_dlg_hwp.xml and adds no behavior of its own.
 */
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

namespace Hwp.Dlg
{
    class PrintFlagsDlg : XControl.Dialog
    {
        public PrintFlagsDlg(Engine engine)
            : base(engine, "common_print_flags_dlg_hwp.xml", "PrintFlagsDlg")
        {
        }
    }
}
