/*
 * Builds the PDF save option dialog from hwp_save_pdf_option_dlg.xml and registers its six
 * output-range buttons together in button group 1.
 */
using Hnc.Office.Dlg;
using Hnc.Controls;

namespace Hwp.Dlg
{
    #region SavePdfOptionDlg
    public class SavePdfOptionDlg : XControl.Dialog
    {
        public SavePdfOptionDlg(Engine engine)
            : base(engine, "hwp_save_pdf_option_dlg.xml", "SavePdfOptionDlg")
        {
            //output range
            AddGroupButton("IDC_PRINT_RANGE_ALL", 1);
            AddGroupButton("IDC_PRINT_RANGE_CURRENT_PAGE", 1);
            AddGroupButton("IDC_PRINT_RANGE_CURRENT_SECTION", 1);
            AddGroupButton("IDC_PRINT_RANGE_FROM_HERE", 1);
            AddGroupButton("IDC_PRINT_RANGE_TO_HERE", 1);
            AddGroupButton("IDC_PRINT_RANGE_CUSTOM", 1);

        }
    }
    #endregion
}
