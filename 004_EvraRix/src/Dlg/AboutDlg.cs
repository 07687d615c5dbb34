/*
 * Fills a read-only rich edit with six folder entries from the privacy manager proxy and fills a
 * label with its version. Each text is a format string looked up by resource ID and filled with a
 * single proxy value. All of this happens in OnInitDialog, after base initialisation has run.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using EvraRix;
using System.Text;

namespace EvraRix.Dlg
{
    /// <summary>
    /// Shows the module's data folders and its version, laid out from evrarix_about_dlg.xml.
    /// </summary>
    internal sealed class AboutDlg : Dialog
    {
        private RichEdit folderInfoEdit;
        private Label copyrightLabel;

        public AboutDlg(Engine engine) :
            base(engine, "evrarix_about_dlg.xml")
        {
        }

        protected override void OnOK()
        {
            base.OnOK();
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Both controls are looked up with the second argument true; if either is missing, the
            // method returns early and leaves both texts unset.
            folderInfoEdit = this.Find("IDC_FolderInfoEdit", true) as RichEdit;
            if (null == folderInfoEdit)
                return;
            copyrightLabel = this.Find("IDC_CopyrightLabel", true) as Label;
            if (null == copyrightLabel)
                return;

            // The entries are appended in this order with no separator added here, so any line
            // breaks between folders must come from the format strings themselves.
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format(Engine.StringManager.GetFormatString("IDS_EvraRixCommonFolder"), 
                EvraRixApp.Instance.PrivacyManagerProxy.GetCommonFolder()));

            sb.Append(string.Format(Engine.StringManager.GetFormatString("IDS_EvraRixCommonDataFolder"),
                EvraRixApp.Instance.PrivacyManagerProxy.GetCommonDataFolder()));

            sb.Append(string.Format(Engine.StringManager.GetFormatString("IDS_EvraRixTempFolder"),
                EvraRixApp.Instance.PrivacyManagerProxy.GetTempFolder()));

            sb.Append(string.Format(Engine.StringManager.GetFormatString("IDS_EvraRixUserDataFolder"),
                EvraRixApp.Instance.PrivacyManagerProxy.GetUserDataFolder()));

            sb.Append(string.Format(Engine.StringManager.GetFormatString("IDS_EvraRixSharedDataFolder"),
                EvraRixApp.Instance.PrivacyManagerProxy.GetSharedDataFolder()));

            // The resource ID and the proxy getter differ in name here and are used as they stand.
            sb.Append(string.Format(Engine.StringManager.GetFormatString("IDS_EvraRixWordFolder"),
                EvraRixApp.Instance.PrivacyManagerProxy.GetWorkFolder())); 

            // Set before the text is assigned, so the paths can be viewed but not changed.
            folderInfoEdit.IsEditable = false;
            folderInfoEdit.Text = sb.ToString();

            copyrightLabel.Caption = string.Format(Engine.StringManager.GetFormatString("IDS_EvraRixCopyright"), 
                EvraRixApp.Instance.PrivacyManagerProxy.GetEvraRixVersion());
        }
    }
}
