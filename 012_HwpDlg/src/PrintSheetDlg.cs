/*
 * Builds the print dialog from common_print_dlg_hwp.xml. The constructor marks AddString as
 * forbidden on the watermark page's picture fill-type combo. OnInitControl fills the watermark
 * font box with installed fonts, and OnInitFocus moves focus to the print list once base focus
 * handling has run.
 */
using System.Collections.Generic;
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using HwpEngineWrapper;
using Hwp.XControl;
using HncBaseModule;
using Hnc.Frame;

namespace Hwp.Dlg
{
    #region PrintSheetDlg
    class PrintSheetDlg : XControl.Dialog
    {
        public PrintSheetDlg(Engine engine)
            : base(engine, "common_print_dlg_hwp.xml", "PrintSheetDlg")
        {
            AddForbiddenMethod("PrintWatermarkPage::IDC_COMBO_PICTURE_FILLTYPE", "AddString");
        }
        protected override void OnInitControl(View view)
        {
            switch (view.Id)
            {
                case "PrintWatermarkPage::IDC_FACENAME":
                    //폰트 이미지리스트설정
                    DataSource dataSource = new DataSource(Engine);
                    // Items use the dlg_font_type.png images at width 15 and height 14, and
                    // AddInstalledFonts fills the source before it is attached to the control.
                    dataSource.ImageSource = "dlg_font_type.png";
                    dataSource.ItemHeight = 14;
                    dataSource.ItemWidth = 15;
                    AddInstalledFonts(dataSource);
                    SetControlDataSource(view.Id, dataSource);
                    break;

            }
        }

        protected override void OnInitFocus()
        {
            base.OnInitFocus();
            List m_lstPrint = null;
            m_lstPrint = this.Find("PrintBasePage::IDC_PRINT_LIST", true) as List;

            if (m_lstPrint != null)
                m_lstPrint.Focus();
        }
    }
    #endregion

}
