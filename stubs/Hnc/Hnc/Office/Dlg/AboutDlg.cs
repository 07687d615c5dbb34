// Stand-in for the vendor office framework's AboutDlg: the product, its logo and its folders, from the items the app fills in its set.
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class AboutDlg : ParameterSetDlg
    {
        public AboutDlg(Hnc.Controls.Engine engine) : base(engine, "common_about_dlg.xml") { }

        // The caption is the window's title; each label IDC_<item> shows its item, the logo label the logo's picture.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Caption = Set.GetString(HwpHaboutDlgParaId.CAPTION);
            Show("IDC_Product", HwpHaboutDlgParaId.PRODUCT);
            Show("IDC_Copyright", HwpHaboutDlgParaId.COPYRIGHT);
            Show("IDC_Website", HwpHaboutDlgParaId.WEBSITE);
            Show("IDC_ProductFolder", HAboutDlgParaId.HSHOW_FOLDER_PATH);
            Show("IDC_UserSettingFolder", HAboutDlgSubFolderOption.HSHOW_USER_SETTING_FOLDER_PATH);
            Show("IDC_DefaultTemplateFolder", HAboutDlgSubFolderOption.HSHOW_DEFAULT_TEMPLATE_FOLDER_PATH);
            Show("IDC_DefaultFileFolder", HAboutDlgSubFolderOption.HSHOW_DEFAULT_FILE_FOLDER_PATH);
            Show("IDC_WorkspaceFolder", HAboutDlgSubFolderOption.HSHOW_WORKSPACE_FOLDER_PATH);
            Label logo = Find("IDC_Logo", true) as Label;
            if (logo != null && Set.ItemExist(OfficeDefine.HwpHaboutDlgParaSet))
                logo.Image = new Hnc.Controls.Image(Engine, Set.GetString(OfficeDefine.HwpHaboutDlgParaSet));
        }

        private void Show(string id, int item)
        {
            Label label = Find(id, true) as Label;
            if (label != null)
                label.Caption = Set.GetString(item);
        }
    }
}
