/*
 * Shows the dialog laid out by hwp_save_image_option_dlg.xml, using only base dialog behavior.
 */
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

namespace Hwp.Dlg
{
    #region SaveImageOptionDlg
    public class SaveImageOptionDlg : XControl.Dialog
    {
        public SaveImageOptionDlg(Engine engine)
            : base(engine, "hwp_save_image_option_dlg.xml", "SaveImageOptionDlg")
        {
        }
    }
    #endregion
}
