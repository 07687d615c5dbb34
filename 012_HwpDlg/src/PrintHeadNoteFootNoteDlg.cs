/*
 * Shows the dialog laid out by common_print_headnote_footnote_dlg_hwp.xml, using only base dialog
 * behavior.
 */
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

namespace Hwp.Dlg
{
    class PrintHeadNoteFootNoteDlg : XControl.Dialog
    {
        public PrintHeadNoteFootNoteDlg(Engine engine)
            : base(engine, "common_print_headnote_footnote_dlg_hwp.xml", "PrintHeadNoteFootNoteDlg")
        {
        }
    }
}
