/*
 * Collects the options for a search-results report and passes them to the privacy manager when the
 * dialog is accepted. On opening, initControl finds the controls and hooks the folder button. It
 * then fills the history list from record files in the user's application-data folder, trimming
 * old ones, and sets a default output folder and file name. Each history item carries its record's
 * file name without extension as its tag. OnClosed validates the selection, file name and folder,
 * then packs the chosen tags, the output location and the details option into a
 * SummaryReportWMDataInfo for SetReportData.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using EvraRix.AppModule;

using ContextMessageBox = Hnc.Controls.MessageBox;

namespace EvraRix.Dlg
{
    class SearchResultsReportDlg : Dialog
    {
        /// <summary>
        /// Found by id in initControl and used without null checks, so each id must exist in the
        /// layout with the expected control type.
        /// </summary>
        List historyList = null;
        Edit fileName = null;
        Edit filePath = null;
        Button selFolder = null;
        Check detailCheck = null;

        /// <summary>
        /// Makes Dispose do its cleanup once; later calls return at once.
        /// </summary>
        private bool disposed;

        public SearchResultsReportDlg(Engine engine) : base(engine, "evrarix_search_results_report_dlg.xml")
        {
        }

        protected override void Dispose(bool disposing)
        {
            if(disposed)
                return;

            if(disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        private void UnregisterEvent()
        {
            if(selFolder != null)
            {
                selFolder.Commanding -= new EventHandler(selFolder_Commanding);
            }
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            initControl();

        }

        

        private void initControl()
        {
            historyList = Find("IDC_ResultHistory", true) as List;
            fileName = Find("IDC_FileName", true) as Edit;
            filePath = Find("IDC_FilePath", true) as Edit;
            selFolder = Find("IDC_SelectFolder", true) as Button;
            detailCheck = Find("IDC_IncludeDetails", true) as Check;

            // Paired with the removal in UnregisterEvent when the dialog is disposed.
            selFolder.Commanding += new EventHandler(selFolder_Commanding);

            /* 리포팅 결과기록 처리. S */
            InitSearchHistoryList();
            InitFilePathAndName();
            /* 리포팅 결과기록 처리. E */
        }

        /* 저장될 파일의 경로 및 파일명 Default값으로 적용 S */
        private void InitFilePathAndName()
        {
            // The default output folder is the user's Personal (documents) folder.
            filePath.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            DateTime date            = DateTime.Now;
            // The timestamp down to seconds gives a new default name each time the dialog opens,
            // e.g. EvraRix_20240131142500.hwp for 14:25:00 on 31 Jan 2024.
            fileName.Text = "EvraRix_" + date.ToString("yyyyMMddHHmmss") + ".hwp";
        }
        /* 저장될 파일의 경로 및 파일명 Default값으로 적용 E */

        /* 개인정보 탐색 기록리스트 적용 Default값으로 적용 S */
        private void InitSearchHistoryList()
        {
            // Record files live in a fixed folder under the roaming application-data directory;
            // only top-level files whose names start with 2 are listed.
            string path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"TALRETEC\User\EvraRix\Report\");
            string pattern = "2*";

            DirectoryInfo di = new DirectoryInfo(path);
            if(di.Exists)
            {
                string[] files = Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly);
                // The ordinal sort puts the names in character order, which the trimming and the
                // final selection rely on.
                Array.Sort(files, StringComparer.Ordinal);
                int historyListCount = files.Length;
                if(historyListCount > 0)
                {
                    // At most 50 records are kept: the oldest files beyond that count are deleted
                    // from disk, and only the newest 50 are shown. The names begin with the
                    // record's date and time, so name order is age order.
                    if(historyListCount > 50)
                    {
                        for(int i = 0; i < historyListCount - 50; ++i)
                        {
                            // With 53 files, indexes 0 to 2 are deleted and Skip(3) keeps the last
                            // 50.
                            File.Delete(files[i]);
                        }
                        files = files.Skip(historyListCount - 50).ToArray();
                    }

                    historyListCount = files.Length;
                    for(int i = 0; i < historyListCount; i++)
                    {
                        FileInfo fi = new FileInfo(files[i]);
                        // The displayed time is the file's creation time, not a value read from
                        // its name.
                        DateTime date = fi.CreationTime;                                //CreationTime, LastWriteTime, LastAccessTime
                        
                        // The caption uses 12-hour time with the AM/PM designator; the tag holds
                        // the bare file name that OnClosed sends on.
                        historyList.AddItem(new Data(date.ToString("yyyy-MM-dd tt hh:mm:ss"), null, Path.GetFileNameWithoutExtension(files[i])));
                    }

                    // Preselects the last entry, which is the newest one.
                    historyList.SelectedIndex = historyListCount - 1;                   
                }
            }
        }
        /* 개인정보 탐색 기록리스트 적용 Default값으로 적용 E */

        private void selFolder_Commanding(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            fbd.Description = EvraRixApp.StringManager.GetString("IDS_SelectFolderMsg");

            if(fbd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            string outputPath = fbd.SelectedPath;
            // Appends a trailing separator unless one is present, so C:\Reports becomes
            // C:\Reports\.
            if(outputPath.LastIndexOf(Path.DirectorySeparatorChar) != (outputPath.Length - 1))
            {
                outputPath += Path.DirectorySeparatorChar;
            }

            filePath.Text = outputPath;
        }

        protected override void OnClosed()
        {
            if(DialogResult == true)
            {
                // Any validation failure shows a message and returns before both SetReportData and
                // base.OnClosed, so no report data is sent.
                IList<int> indexes = historyList.SelectedIndexes;
                if((indexes == null) || (indexes.Count < 1))
                {
                    string text = EvraRixApp.StringManager.GetString("IDS_ErrorNoSelectHistory");
                    ContextMessageBox.Show(EvraRixApp.ControlEngine,
                        text, "", ContextMessageBox.ButtonStyle.OK, ContextMessageBox.IconStyle.Info);
                    return;
                }

                // Rejects names containing any character listed by Path.GetInvalidFileNameChars,
                // such as a slash.
                if(fileName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    string errorMsg = EvraRixApp.StringManager.GetFormatString("IDS_ErrorInvalidFileName");
                    errorMsg = string.Format(errorMsg, fileName.Text);
                    ContextMessageBox.Show(EvraRixApp.ControlEngine, errorMsg, "", ContextMessageBox.ButtonStyle.OK, ContextMessageBox.IconStyle.Info);
                    return;
                }

                // The folder must already exist; it is not created here.
                if(Directory.Exists(filePath.Text) == false)
                {
                    string errorMsg = EvraRixApp.StringManager.GetFormatString("IDS_ErrorInvalidFolderName");
                    errorMsg = string.Format(errorMsg, filePath.Text);
                    ContextMessageBox.Show(EvraRixApp.ControlEngine, errorMsg, "", ContextMessageBox.ButtonStyle.OK, ContextMessageBox.IconStyle.Info);
                    return;
                }

                SummaryReportWMDataInfo reportData = new SummaryReportWMDataInfo();

                reportData.fileName = fileName.Text;
                reportData.filePath = filePath.Text;

                List<string> seletedHistoryList = new List<string>();
                foreach(int index in indexes)
                {
                    // Each selected row's tag, its record name, is collected in the order of
                    // SelectedIndexes.
                    seletedHistoryList.Add(historyList.GetItemAt(index).Tag as string);
                }
                reportData.historyList = seletedHistoryList;
                reportData.detailCheck = (detailCheck.IsChecked == true) ? true : false;

                /* WinManager 에 결과리포팅 데이터 전달 S*/
                EvraRixApp.Instance.PrivacyManagerProxy.SetReportData(reportData);
                /* WinManager 에 결과리포팅 데이터 전달 E*/
            }

            base.OnClosed();
        }
    }
}
