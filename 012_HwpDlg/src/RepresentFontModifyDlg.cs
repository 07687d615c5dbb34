/*
 * Builds the dialog from hwp_represent_font_modify_dlg.xml and fills each of its seven font combo
 * boxes with the installed fonts as the controls are initialized.
 */
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hwp.Dlg
{
    #region RepresentFontModifyDlg
    class RepresentFontModifyDlg : XControl.Dialog
    {
        public RepresentFontModifyDlg(Engine engine)
            : base(engine, "hwp_represent_font_modify_dlg.xml", "RepresentFontModifyDlg")
        {
        }

        protected override void OnInitControl(View view)
        {
            switch (view.Id)
            {
                case "IDC_COMBO_FONT_KOR":
                case "IDC_COMBO_FONT_ENG":
                case "IDC_COMBO_FONT_HANJA":
                case "IDC_COMBO_FONT_JPN":
                case "IDC_COMBO_FONT_ETC":
                case "IDC_COMBO_FONT_SPECIAL":
                case "IDC_COMBO_FONT_USER":
                    // Each matched combo gets its own DataSource using the dlg_font_type.png
                    // images at item width 15 and height 14; other controls keep their default
                    // setup.
                    DataSource dataSource = new DataSource(Engine);
                    dataSource.ImageSource = "dlg_font_type.png";
                    dataSource.ItemHeight = 14;
                    dataSource.ItemWidth = 15;
                    AddInstalledFonts(dataSource);
                    SetControlDataSource(view.Id, dataSource);
                    break;
            }
        }
    }
    #endregion
}
