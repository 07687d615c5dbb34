using System.Reflection;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace PelreRo.Dlg
{
    /// <summary>
    /// PelreRo의 정보 창. 프로그램 버전을 보여준다. (pelrero_about_dlg.xml)
    /// </summary>
    internal sealed class AboutDlg : Dialog
    {
        private Label versionLabel;

        public AboutDlg(Engine engine) :
            base(engine, "pelrero_about_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            versionLabel = this.Find("IDC_VersionLabel", true) as Label;
            if (null == versionLabel)
                return;

            versionLabel.Caption = string.Format(Engine.StringManager.GetFormatString("IDS_PelreRoVersion"),
                Assembly.GetExecutingAssembly().GetName().Version);
        }
    }
}
