/*
 * Shows the settings dialog for privacy scanning: which kinds of personal information to detect,
 * which document families to search, and which folders to include. OnInitDialog looks up each
 * widget by its layout ID and hooks its Commanding event. It then loads the stored values through
 * InitWithConfigData and sets the enabled state of the delete and OK buttons. The add, delete and
 * list handlers edit the folder list and recompute both buttons, while the option checks recompute
 * only the OK button. On OK, FillConfigData copies the widget states into a new PIConfigData,
 * which is written through the privacy manager proxy before the base dialog completes.
 */
namespace EvraRix.Dlg
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using System.Windows.Forms;
    using EvraRix;
    using EvraRix.AppModule;
    using System.IO;
    using Button = Hnc.Controls.Widgets.Button;

    /// <summary>
    /// Widgets come from the XML layout named in the constructor, so any field stays null if its ID
    /// is absent; every method checks for null before using a widget.
    /// </summary>
    internal class ConfigDlg : Dialog
    {
        public ConfigDlg(Engine engine)
            : base(engine, "evrarix_config_dlg.xml")
        {
        }

        /// <summary>
        /// Detaches handlers once. The disposed flag makes later calls return at once, and handlers
        /// are removed only on an explicit dispose, before the base class tears the widgets down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed == true) return;

            if (disposing == true)
            {
                this.UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal when target and
        /// method match. All check boxes share check_Commanding, so each one must be detached
        /// separately.
        /// </summary>
        private void UnregisterEvent()
        {
            if (this.addButton != null)
                this.addButton.Commanding -= new EventHandler(addButton_Commanding);

            if (this.deleteButton != null)
                this.deleteButton.Commanding -= new EventHandler(deleteButton_Commanding);

            if (this.accountCheck != null)
                this.accountCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.emailCheck != null)
                emailCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.phoneNumCHeck != null)
                this.phoneNumCHeck.Commanding -= new EventHandler(check_Commanding);

            if (this.regNumCheck != null)
                this.regNumCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.creditCheck != null)
                this.creditCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.ipAddressCheck != null)
                this.ipAddressCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.addressCheck != null)
                this.addressCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.personalIDCheck != null)
                this.personalIDCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.docHwpCheck != null)
                this.docHwpCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.docCellCheck != null)
                this.docCellCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.docShowCheck != null)
                this.docShowCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.docMSCheck != null)
                this.docMSCheck.Commanding -= new EventHandler(check_Commanding);

            if (this.pathList != null)
                this.pathList.Commanding -= new EventHandler(pathList_Commanding);
        }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            // The OK button is kept so that UpdateSettingButton can enable it only when the option
            // choice is complete.
            this.settingButton = Find("IDC_Ok", true) as DialogButton;

            this.addButton = Find("IDC_Add", true) as Button;
            if (this.addButton != null)
                this.addButton.Commanding += new EventHandler(addButton_Commanding);

            this.deleteButton = Find("IDC_Delete", true) as Button;
            if (this.deleteButton != null)
                this.deleteButton.Commanding += new EventHandler(deleteButton_Commanding);

            this.accountCheck = Find("IDC_AccountNum", true) as Check;
            if (this.accountCheck != null)
                this.accountCheck.Commanding += new EventHandler(check_Commanding);

            this.emailCheck = Find("IDC_EMail", true) as Check;
            if (this.emailCheck != null)
                this.emailCheck.Commanding += new EventHandler(check_Commanding);

            this.phoneNumCHeck = Find("IDC_PhoneNum", true) as Check;
            if (this.phoneNumCHeck != null)
                this.phoneNumCHeck.Commanding += new EventHandler(check_Commanding);

            this.regNumCheck = Find("IDC_RegidentRegNum", true) as Check;
            if (this.regNumCheck != null)
                this.regNumCheck.Commanding += new EventHandler(check_Commanding);

            this.creditCheck = Find("IDC_CreaditCardNum", true) as Check;
            if (this.creditCheck != null)
                this.creditCheck.Commanding += new EventHandler(check_Commanding);

            this.ipAddressCheck = Find("IDC_IPAddress", true) as Check;
            if (this.ipAddressCheck != null)
                this.ipAddressCheck.Commanding += new EventHandler(check_Commanding);

            this.addressCheck = Find("IDC_Address", true) as Check;
            if (this.addressCheck != null)
                this.addressCheck.Commanding += new EventHandler(check_Commanding);

            this.personalIDCheck = Find("IDC_PersonalID", true) as Check;
            if (this.personalIDCheck != null)
                this.personalIDCheck.Commanding += new EventHandler(check_Commanding);

            this.docHwpCheck = Find("IDC_DocTypeHwp", true) as Check;
            if (this.docHwpCheck != null)
                this.docHwpCheck.Commanding += new EventHandler(check_Commanding);

            this.docCellCheck = Find("IDC_DocTypeCell", true) as Check;
            if (this.docCellCheck != null)
                this.docCellCheck.Commanding += new EventHandler(check_Commanding);

            this.docShowCheck = Find("IDC_DocTypeShow", true) as Check;
            if (this.docShowCheck != null)
                this.docShowCheck.Commanding += new EventHandler(check_Commanding);

            this.docMSCheck = Find("IDC_DocTypeMS", true) as Check;
            if (this.docMSCheck != null)
                this.docMSCheck.Commanding += new EventHandler(check_Commanding);

            this.pathList = Find("IDC_SelectPath", true) as List;
            if (this.pathList != null)
                this.pathList.Commanding += new EventHandler(pathList_Commanding);

            // The personal ID option is hidden unless the path manager's culture is ko-KR. It
            // still counts in IsOptionChecked and FillConfigData, so its loaded value is written
            // back unchanged and can still satisfy the personal-information rule.
            if (EvraRixApp.ControlEngine.PathManager.CultureName.Equals("ko-KR") == false && personalIDCheck != null)
                personalIDCheck.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;

            // Stored settings must be loaded before the buttons are updated, since both button
            // states depend on the list contents and the check states.
            this.InitWithConfigData();

            this.UpdateDelButton();
            this.UpdateSettingButton();
        }

        protected override void OnOK()
        {
            // A fresh PIConfigData receives only what FillConfigData sets; if any widget is
            // missing, FillConfigData returns early and the object is written as constructed.
            PIConfigData data = new PIConfigData();
            this.FillConfigData(data);
            EvraRixApp.Instance.PrivacyManagerProxy.WriteRegistry(data);

            base.OnOK();
        }

        private void check_Commanding(object sender, EventArgs e)
        {
            UpdateSettingButton();
        }

        private void addButton_Commanding(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // Hiding the new-folder button means only folders that already exist can be chosen.
            dlg.ShowNewFolderButton = false;
            dlg.Description = EvraRixApp.StringManager.GetString("IDS_SelectFolderToIndex", false);

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String sel_path = dlg.SelectedPath;
                // Appends a separator when the path does not already end with one, so C:\Docs
                // becomes C:\Docs\ while D:\ stays as it is; the comparisons below then always see
                // a trailing separator on the new path.
                if (sel_path.LastIndexOf(Path.DirectorySeparatorChar) != (sel_path.Length - 1))
                {
                    sel_path += Path.DirectorySeparatorChar;
                }

                if (this.pathList == null)
                {
                    return;
                }

                // Rows whose paths contain the new path are collected here and removed only after
                // a single confirmation that covers them all.
                List<int> index = new List<int>();

                for (int row = 0; row < this.pathList.ItemsCount; ++row)
                {
                    Data data = this.pathList.GetItemAt(row);
                    if (data != null)
                    {
                        String data_path = data.ToString();
                        // An exact duplicate stops the add with an info message.
                        if (data_path.Equals(sel_path))
                        {
                            EvraRixApp.ControlEngine.Framework.InfoMessageUsingKey("IDS_ChooseOtherFolder");
                            return;
                        }

                        // When an existing entry is a substring of the new path, such as C:\Docs\
                        // when adding C:\Docs\Work\, the user is asked whether to drop it. A
                        // result of 6 removes the row and decrements row, so the loop revisits the
                        // index the following row has moved into. Any other result cancels the
                        // add.
                        if (sel_path.Contains(data_path))
                        {
                            if (EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_IncludedParentFolder", "IDS_AppName") == 6)
                            {
                                this.pathList.RemoveItemAt(row--);
                                continue;
                            }
                            else
                            {
                                return;
                            }
                        }
                        // The reverse case, an existing entry that contains the new path, is only
                        // recorded here.
                        if (data_path.Contains(sel_path))
                        {
                            index.Add(row);
                        }
                    }
                }

                if (index.Count > 0)
                {
                    // Any result other than 6 cancels the add, but removals already made in the
                    // loop above remain in place.
                    if (EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_IncludedChildFolder", "IDS_AppName") != 6)
                        return;

                    for (int i = 0; i < index.Count; ++i)
                    {
                        // Each earlier removal shifts later rows up by one, so the stored index is
                        // reduced by the number already removed. For recorded rows 1 and 3, row 1
                        // is removed first, then row 3 - 1 = 2.
                        int row = index[i] - i;
                        Data data = this.pathList.GetItemAt(row);
                        if (data != null)
                        {
                            String data_path = data.ToString();
                            this.pathList.RemoveItemAt(row);
                        }
                    }
                }

                if (String.IsNullOrEmpty(sel_path) == false)
                {
                    // Paths the proxy reports as library paths are refused with a warning; any
                    // other path is appended and selected as the last row.
                    if (EvraRixApp.Instance.PrivacyManagerProxy.IsLibraryPath(sel_path) == false)
                    {
                        Data new_data = new Data(sel_path, null, null);
                        this.pathList.AddItem(new_data);

                        this.pathList.SelectedIndex = this.pathList.ItemsCount - 1;
                    }
                    else
                    {
                        EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_Win7LibraryFolder");
                    }
                }
                // Reached whether or not the path was added, so a list shortened by the removals
                // above still updates both buttons.
                this.UpdateDelButton();
                this.UpdateSettingButton();
            }
        }

        private void deleteButton_Commanding(object sender, EventArgs e)
        {
            // Does nothing without a selection. Only a confirmation result of 6 removes the
            // selected row, but the buttons are refreshed either way.
            if (this.pathList == null || this.pathList.SelectedIndex == -1)
            {
                return;
            }

            if (EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_WarningDeleteFolder", "IDS_AppName") == 6)
            {
                this.pathList.RemoveItemAt(this.pathList.SelectedIndex);
            }

            this.UpdateDelButton();
            this.UpdateSettingButton();
        }

        private void pathList_Commanding(object sender, EventArgs e)
        {
            this.UpdateDelButton();
            this.UpdateSettingButton();
        }

        /// <summary>
        /// Returns true only when at least one personal-information check and at least one
        /// document-type check are set. For example, email plus the MS document type enables OK,
        /// while email alone does not. Any missing widget makes the result false.
        /// </summary>
        private bool IsOptionChecked()
        {
            if (this.accountCheck == null || this.emailCheck == null || this.phoneNumCHeck == null || this.regNumCheck == null || this.creditCheck == null || this.ipAddressCheck == null || this.addressCheck == null || this.personalIDCheck == null ||
                this.docHwpCheck == null || this.docCellCheck == null || this.docShowCheck == null || this.docMSCheck == null)
            {
                return false;
            }

            bool retIsPersonal = (this.accountCheck.IsChecked == true || this.emailCheck.IsChecked == true || this.phoneNumCHeck.IsChecked == true || this.regNumCheck.IsChecked == true || this.creditCheck.IsChecked == true ||
              this.ipAddressCheck.IsChecked == true || this.addressCheck.IsChecked == true || this.personalIDCheck.IsChecked == true) ? true : false;

            bool retIsDocType = (this.docHwpCheck.IsChecked == true || this.docCellCheck.IsChecked == true || this.docShowCheck.IsChecked == true || this.docMSCheck.IsChecked == true) ? true : false;

            return retIsPersonal && retIsDocType;
        }

        private void UpdateSettingButton()
        {
            if (settingButton == null)
                return;

            settingButton.IsEnabled = IsOptionChecked();
        }

        /// <summary>
        /// Delete is enabled whenever the list has rows, regardless of selection;
        /// deleteButton_Commanding itself guards the no-selection case.
        /// </summary>
        private void UpdateDelButton()
        {
            if (pathList == null || deleteButton == null)
            {
                return;
            }

            deleteButton.IsEnabled = pathList.ItemsCount > 0 ? true : false;
        }

        /// <summary>
        /// Needs every widget and loads nothing if one is missing. It then fills the checks from
        /// the proxy's stored data, appends each stored folder in order, and selects the first row.
        /// </summary>
        private void InitWithConfigData()
        {
            if (this.accountCheck == null || this.emailCheck == null || this.phoneNumCHeck == null || this.regNumCheck == null || this.creditCheck == null || this.ipAddressCheck == null || this.addressCheck == null || this.personalIDCheck == null ||
                this.docHwpCheck == null || this.docCellCheck == null || this.docShowCheck == null || this.docMSCheck == null || this.pathList == null)
            {
                return;
            }

            PIConfigData data = new PIConfigData();
            EvraRixApp.Instance.PrivacyManagerProxy.GetNativePIData(data);

            this.accountCheck.IsChecked = data.m_Account;
            this.emailCheck.IsChecked = data.m_Email;
            this.phoneNumCHeck.IsChecked = data.m_Telephone;
            this.regNumCheck.IsChecked = data.m_Resident;
            this.creditCheck.IsChecked = data.m_Credit;
            this.ipAddressCheck.IsChecked = data.m_IPAddress;
            this.addressCheck.IsChecked = data.m_Address;
            this.personalIDCheck.IsChecked = data.m_IndentityNum;

            this.docHwpCheck.IsChecked = data.m_SearchHwp;
            this.docCellCheck.IsChecked = data.m_SearchCell;
            this.docShowCheck.IsChecked = data.m_SearchShow;
            this.docMSCheck.IsChecked = data.m_SearchMS;

            for (int i = 0; i < data.m_SearchFolders.Count; i++)
            {
                Data newData = new Data(data.m_SearchFolders[i], null, null);
                this.pathList.AddItem(newData);
            }

            this.pathList.SelectedIndex = 0;
        }

        /// <summary>
        /// The reverse of InitWithConfigData: each check maps to the same PIConfigData field it was
        /// loaded from, and only a checked state stores true.
        /// </summary>
        private void FillConfigData(PIConfigData data)
        {
            if (data == null)
            {
                return;
            }

            if (this.accountCheck == null || this.emailCheck == null || this.phoneNumCHeck == null || this.regNumCheck == null || this.creditCheck == null || this.ipAddressCheck == null || this.addressCheck == null || this.personalIDCheck == null ||
                this.docHwpCheck == null || this.docCellCheck == null || this.docShowCheck == null || this.docMSCheck == null || this.pathList == null)
            {
                return;
            }

            data.m_Account = accountCheck.IsChecked == true;
            data.m_Email = emailCheck.IsChecked == true;
            data.m_Telephone = phoneNumCHeck.IsChecked == true;
            data.m_Resident = regNumCheck.IsChecked == true;
            data.m_Credit = creditCheck.IsChecked == true;
            data.m_IPAddress = ipAddressCheck.IsChecked == true;
            data.m_Address = addressCheck.IsChecked == true;
            data.m_IndentityNum = personalIDCheck.IsChecked == true;

            data.m_SearchHwp = docHwpCheck.IsChecked == true;
            data.m_SearchCell = docCellCheck.IsChecked == true;
            data.m_SearchShow = docShowCheck.IsChecked == true;
            data.m_SearchMS = docMSCheck.IsChecked == true;

            // The folder list is rebuilt from each row's text, skipping null rows, and it replaces
            // the list held in data.
            List<String> strPath = new List<String>();
            for (int i = 0; i < this.pathList.ItemsCount; ++i)
            {
                Data newData = this.pathList.GetItemAt(i);
                if (newData != null)
                {
                    strPath.Add(newData.ToString());
                }
            }
            data.m_SearchFolders = strPath;
        }

        private DialogButton settingButton = null;
        private Button addButton = null;
        private Button deleteButton = null;
        private List pathList = null;
        private Check accountCheck = null;
        private Check emailCheck = null;
        private Check phoneNumCHeck = null;
        private Check regNumCheck = null;
        private Check creditCheck = null;
        private Check ipAddressCheck = null;
        private Check addressCheck = null;
        private Check personalIDCheck = null;
        private Check docHwpCheck = null;
        private Check docCellCheck = null;
        private Check docShowCheck = null;
        private Check docMSCheck = null;
        private List<string> searchFolders = new List<string>();
        private bool disposed = false;
    };
}
