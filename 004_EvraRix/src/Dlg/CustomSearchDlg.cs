/*
 * Lets the user choose which kinds of personal data and document types to look for, and which
 * folders to search. It then starts a custom search with those choices. OnInitDialog finds the
 * controls by id, wires the add, delete and list handlers, and loads the saved settings through
 * InitWithConfigData. OnClosed acts only when the dialog was accepted: it clears the all-files
 * list view, copies the control states into a PIConfigData with FillConfigData and hands it to
 * SearchCust. The folder list is the shared state: the add and delete handlers change it and then
 * refresh the Delete and Search buttons, which follow the selection and the item count.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using EvraRix.AppModule;

namespace EvraRix.Dlg
{
    class CustomSearchDlg : Dialog
    {
        /// <summary>
        /// Control references are filled in by OnInitDialog. They stay null if no control with the
        /// expected id and type exists, which is why every user checks for null.
        /// </summary>
        DialogButton searchButton = null;
        Button addButton = null;
        Button deleteButton = null;
        List pathList = null;

        /// <summary>
        /// One check per kind of data or document type; InitWithConfigData and FillConfigData map
        /// each one to a PIConfigData field in the same order.
        /// </summary>
        Check accountCheck = null;
        Check emailCheck = null;
        Check phoneNumCHeck = null;
        Check regNumCheck = null;
        Check creditCheck = null;
        Check ipAddressCheck = null;
        Check addressCheck = null;
        Check personalIDCheck = null;
        Check docHwpCheck = null;
        Check docCellCheck = null;
        Check docShowCheck = null;
        Check docMSCheck = null;

        /// <summary>
        /// Makes Dispose do its cleanup once; later calls return at once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The layout and control ids come from the named XML resource passed to the base Dialog.
        /// </summary>
        public CustomSearchDlg(Engine engine)
            : base(engine, "evrarix_custom_search_dlg.xml")
        {
        }

        protected override void Dispose(bool disposing)
        {
            if(disposed)
                return;

            // Handlers are detached only on an explicit dispose, not when called from a finalizer.
            if(disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        private void UnregisterEvent()
        {
            if(addButton != null)
            {
                // Removing a newly built delegate works because delegates for the same target and
                // method compare equal.
                addButton.Commanding -= new EventHandler(addButton_Commanding);
            }

            if(deleteButton != null)
            {
                deleteButton.Commanding -= new EventHandler(deleteButton_Commanding);
            }

            if(pathList != null)
            {
                pathList.Commanding -= new EventHandler(pathList_Commanding);
            }
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            searchButton = Find("IDC_Ok", true) as DialogButton;

            addButton = Find("IDC_Add", true) as Button;
            if(addButton != null)
            {
                addButton.Commanding += new EventHandler(addButton_Commanding);
            }

            deleteButton = Find("IDC_Delete", true) as Button;
            if(deleteButton != null)
            {
                deleteButton.Commanding += new EventHandler(deleteButton_Commanding);
            }

            pathList = Find("IDC_SelectPath", true) as List;
            if(pathList != null)
            {
                pathList.Commanding += new EventHandler(pathList_Commanding);
            }

            accountCheck = Find("IDC_AccountNum", true) as Check;
            emailCheck = Find("IDC_EMail", true) as Check;
            phoneNumCHeck = Find("IDC_PhoneNum", true) as Check;
            regNumCheck = Find("IDC_RegidentRegNum", true) as Check;
            creditCheck = Find("IDC_CreaditCardNum", true) as Check;
            ipAddressCheck = Find("IDC_IPAddress", true) as Check;
            addressCheck = Find("IDC_Address", true) as Check;
            personalIDCheck = Find("IDC_PersonalID", true) as Check;
            docHwpCheck = Find("IDC_DocTypeHwp", true) as Check;
            docCellCheck = Find("IDC_DocTypeCell", true) as Check;
            docShowCheck = Find("IDC_DocTypeShow", true) as Check;
            docMSCheck = Find("IDC_DocTypeMS", true) as Check;
            // The personal-ID option is hidden unless the app culture name is exactly ko-KR. It is
            // only collapsed, so its checked state is still loaded and saved.
            if(!EvraRixApp.ControlEngine.PathManager.CultureName.Equals("ko-KR"))
            {
                if(personalIDCheck != null)
                {
                    personalIDCheck.Visibility = Visibility.Collapsed;
                }
            }

            // init with app config data
            InitWithConfigData();

            // These run after loading so the buttons reflect the folders read from the config:
            // Search stays disabled if none were saved, and Delete stays disabled until a row is
            // selected.
            UpdateDelButton();
            UpdateSearchButton();
        }

        protected override void OnClosed()
        {
            // Nothing is sent on cancel; on accept, the old results are cleared before the new
            // search is requested.
            if(DialogResult == true)
            {
                // detach List for Listview
                EvraRixApp.Instance.privacyView.RemoveAllListViewItem(EvraRixView.ViewType.AllFiles);

                // 환경 설정 내용 넘겨 주기
                PIConfigData configData = new PIConfigData();
                FillConfigData(configData);
                EvraRixApp.Instance.PrivacyManagerProxy.SearchCust(configData);
            }

            base.OnClosed();
        }

        void addButton_Commanding(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            fbd.Description = EvraRixApp.StringManager.GetString("IDS_SelectFolderToIndex");

            if(fbd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            string newPath = fbd.SelectedPath;
            // A trailing separator is appended unless one is present, so C:\Data becomes C:\Data\
            // and a root such as C:\ is left as is. Stored and new paths then share one form, so
            // C:\Data\ is contained in C:\Data\Sub\ but not in C:\DataX\.
            if(newPath.LastIndexOf(Path.DirectorySeparatorChar) != (newPath.Length - 1))
            {
                newPath += Path.DirectorySeparatorChar;
            }

            if(pathList == null)
                return;

            // Indexes of existing entries that lie under the new folder; they are removed together
            // after one confirmation.
            List<int> removeDuplicItemList = new List<int>();

            for(int i = 0; i < pathList.ItemsCount; i++)
            {
                Data item = pathList.GetItemAt(i);
                if(item == null)
                    continue;

                string path = item.ToString();

                // The same folder is already listed, so the user is informed and nothing is added.
                if(path.Equals(newPath))
                {
                    EvraRixApp.ControlEngine.Framework.InfoMessageUsingKey("IDS_ChooseOtherFolder");
                    return;
                }

                // An existing entry is a parent of the new folder. On Yes the parent is removed
                // and i is stepped back so the item that slid into its slot is checked too; any
                // other answer abandons the add.
                if(newPath.Contains(path))
                {
                    int result = EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_IncludedParentFolder", "IDS_AppName", 4);

                    if((MessageBox.ButtonName)result == MessageBox.ButtonName.Yes)
                    {
                        pathList.RemoveItemAt(i--);
                    }
                    else
                    {
                        return;
                    }
                }
                else if(path.Contains(newPath))
                {
                    // The new folder is a parent of this entry; only its index is noted here.
                    removeDuplicItemList.Add(i);
                }
            }

            // One prompt covers all child entries. Declining cancels the add, but any parents
            // removed in the loop above stay removed.
            if(removeDuplicItemList.Count != 0)
            {
                int result = EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_IncludedChildFolder", "IDS_AppName", 4);
                if((MessageBox.ButtonName)result != MessageBox.ButtonName.Yes)
                    return;

                for(int i = 0; i < removeDuplicItemList.Count; i++)
                {
                    // Indexes were recorded in ascending order, and each removal shifts the later
                    // ones down by one, so the i-th is offset by i. Recorded indexes 1 and 3
                    // become removals at 1 and then 2.
                    int index = removeDuplicItemList[i] - i;
                    Data item = pathList.GetItemAt(index);
                    if(item == null)
                        continue;

                    pathList.RemoveItemAt(index);
                }
            }

            if(string.IsNullOrEmpty(newPath) == false)
            {
                // Folders the proxy reports as library paths are refused with a warning instead of
                // being added.
                if(!(EvraRixApp.Instance.PrivacyManagerProxy.IsLibraryPath(newPath)))
                {
                    pathList.AddItem(new Data(newPath, null, null));
                }
                else
                {
                    EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_Win7LibraryFolder");
                }

            }

            UpdateDelButton();
            UpdateSearchButton();
        }

        void deleteButton_Commanding(object sender, EventArgs e)
        {
            if(pathList == null)
                return;

            if(pathList.SelectedIndex < 0)
                return;

            // The selected folder is removed only on Yes; the buttons are refreshed either way.
            int result = EvraRixApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_WarningDeleteFolder", "IDS_AppName", 4);

            if((MessageBox.ButtonName)result == MessageBox.ButtonName.Yes)
            {
                pathList.RemoveItemAt(pathList.SelectedIndex);
            }

            UpdateDelButton();
            UpdateSearchButton();
        }

        void pathList_Commanding(object sender, EventArgs e)
        {
            // Keeps Delete in step with the selection whenever the list raises Commanding.
            UpdateDelButton();
        }

        private void UpdateDelButton()
        {
            if(pathList == null || deleteButton == null)
                return;

            // Enabled only while a row is selected.
            deleteButton.IsEnabled = (pathList.SelectedIndex == -1) ? false : true;
        }

        private void UpdateSearchButton()
        {
            if(pathList == null || searchButton == null)
                return;

            // Search needs at least one folder in the list.
            searchButton.IsEnabled = (pathList.ItemsCount > 0) ? true : false;
        }

        private void InitWithConfigData()
        {
            // If any control is missing, nothing is loaded, not even the folder list.
            if(accountCheck == null || emailCheck == null || phoneNumCHeck == null || regNumCheck == null || creditCheck == null ||
                ipAddressCheck == null || addressCheck == null || personalIDCheck == null || docHwpCheck == null || docCellCheck == null ||
                    docShowCheck == null || docMSCheck == null || pathList == null)
            {
                return;
            }

            PIConfigData configData = new PIConfigData();
            // The proxy fills the new object with the saved settings.
            EvraRixApp.Instance.PrivacyManagerProxy.GetNativePIData(configData);

            accountCheck.IsChecked = configData.m_Account;
            emailCheck.IsChecked = configData.m_Email;
            phoneNumCHeck.IsChecked = configData.m_Telephone;
            regNumCheck.IsChecked = configData.m_Resident;
            creditCheck.IsChecked = configData.m_Credit;
            ipAddressCheck.IsChecked = configData.m_IPAddress;
            addressCheck.IsChecked = configData.m_Address;
            personalIDCheck.IsChecked = configData.m_IndentityNum;
            docHwpCheck.IsChecked = configData.m_SearchHwp;
            docCellCheck.IsChecked = configData.m_SearchCell;
            docShowCheck.IsChecked = configData.m_SearchShow;
            docMSCheck.IsChecked = configData.m_SearchMS;

            // Saved folders are added as stored, without the duplicate, parent and library checks
            // the Add button applies.
            for(int i = 0; i < configData.m_SearchFolders.Count; i++)
            {
                pathList.AddItem(new Data(configData.m_SearchFolders[i], null, null));
            }
        }

        /// <summary>
        /// Copies the controls' states into data. If data is null or any control is missing, data
        /// is left untouched.
        /// </summary>
        private void FillConfigData(PIConfigData data)
        {
            if(data == null)
                return;

            if(accountCheck == null || emailCheck == null || phoneNumCHeck == null || regNumCheck == null || creditCheck == null ||
                ipAddressCheck == null || addressCheck == null || personalIDCheck == null || docHwpCheck == null || docCellCheck == null ||
                    docShowCheck == null || docMSCheck == null || pathList == null)
            {
                return;
            }

            // Each flag is true only when the box reports exactly true; any other state is sent as
            // false.
            data.m_Account = accountCheck.IsChecked == true ? true : false;
            data.m_Email = emailCheck.IsChecked == true ? true : false;
            data.m_Telephone = phoneNumCHeck.IsChecked == true ? true : false;
            data.m_Resident = regNumCheck.IsChecked == true ? true : false;
            data.m_Credit = creditCheck.IsChecked == true ? true : false;
            data.m_IPAddress = ipAddressCheck.IsChecked == true ? true : false;
            data.m_Address = addressCheck.IsChecked == true ? true : false;
            data.m_IndentityNum = personalIDCheck.IsChecked == true ? true : false;
            data.m_SearchHwp = docHwpCheck.IsChecked == true ? true : false;
            data.m_SearchCell = docCellCheck.IsChecked == true ? true : false;
            data.m_SearchShow = docShowCheck.IsChecked == true ? true : false;
            data.m_SearchMS = docMSCheck.IsChecked == true ? true : false;

            // The folder list is rebuilt from the list items' text in list order and replaces
            // data.m_SearchFolders.
            List<string> pathListAdd = new List<string>();

            for(int i = 0; i < pathList.ItemsCount; i++)
            {
                Data path = pathList.GetItemAt(i);
                if(path == null)
                    continue;

                pathListAdd.Add(path.ToString());
            }

            data.m_SearchFolders = pathListAdd;
        }
    }
}
