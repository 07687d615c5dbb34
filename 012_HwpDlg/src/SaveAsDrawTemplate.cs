/*
 * Shows the dialog laid out by hwp_save_as_draw_template.xml, using only base dialog behavior.
 */
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hwp.Dlg
{
    #region SaveAsDrawTemplate
    class SaveAsDrawTemplate : XControl.Dialog
    {
        public SaveAsDrawTemplate(Engine engine)
            : base(engine, "hwp_save_as_draw_template.xml", "SaveAsDrawTemplate")
        {
        }
    }
    #endregion

}
