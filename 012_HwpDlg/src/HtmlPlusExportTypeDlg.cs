/*
 * Builds the HTML export option dialog from hwp_new_html_export_option.xml and registers its two
 * save-per-page buttons in button group 1 with AddGroupButton.
 */
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Frame;
using Hnc.Controls.Views;
using HncParameterSetModule;
using HncOfficeModule;
using HncBaseModule;

namespace Hwp.Dlg
{
    #region HtmlPlusExportTypeDlg
    class HtmlPlusExportTypeDlg : XControl.Dialog
    {
        public HtmlPlusExportTypeDlg(Hnc.Controls.Engine engine)
            : base(engine, "hwp_new_html_export_option.xml", "HtmlPlusExportTypeDlg")
        {
            AddGroupButton("IDC_ENABLE_SAVE_PER_PAGE", 1);
            AddGroupButton("IDC_DIALBLE_SAVE_PER_PAGE", 1);
        }
    }
    #endregion
}
