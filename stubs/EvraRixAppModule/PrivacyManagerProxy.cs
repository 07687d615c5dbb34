// Stand-in for the native personal-data search engine proxy (EvraRix.AppModule.PrivacyManagerProxy).
// It keeps the settings and passwords it is given, lists the documents of the chosen types in the chosen
// folders and reports them through the two sites; reading document contents is the absent engine's work,
// so found counts stay 0 and protection or passwords on a document end in the Fail state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace EvraRix.AppModule
{
    public class PrivacyManagerProxy
    {
        public const int StateNone = 0, StateTrue = 1, StateFail = 2;

        private readonly IProgressDlgSiteCli progressSite;
        private readonly IResultViewSiteCli resultSite;
        private readonly PIConfigData config = new PIConfigData { m_Account = true, m_Email = true, m_Telephone = true, m_Resident = true, m_Credit = true, m_IPAddress = true, m_Address = true, m_IndentityNum = true, m_SearchHwp = true, m_SearchCell = true, m_SearchShow = true, m_SearchMS = true, m_PIPW = "", m_FilePW = "" };
        private readonly List<string> results = new List<string>();
        private readonly List<PrivacyHistoryListViewContentsCli> history = new List<PrivacyHistoryListViewContentsCli>();
        private readonly Dictionary<string, int> piStates = new Dictionary<string, int>();
        private readonly Dictionary<string, int> pwStates = new Dictionary<string, int>();
        private volatile bool searching;
        private volatile bool stopRequested;

        public SummaryReportWMDataInfo ReportData { get; private set; }

        public PrivacyManagerProxy(IProgressDlgSiteCli progressSite, IResultViewSiteCli resultSite)
        {
            this.progressSite = progressSite;
            this.resultSite = resultSite;
        }

        public bool IsSearchStart() { return searching; }

        public void SearchAll()
        {
            List<string> roots = new List<string>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
                if (drive.DriveType == DriveType.Fixed)
                    roots.Add(drive.RootDirectory.FullName);
            Search(roots, config);
        }

        public void SearchQuick() { Search(config.m_SearchFolders, config); }

        public void SearchCust(PIConfigData data) { Search(data.m_SearchFolders, data); }

        public void SearchStop() { stopRequested = true; }

        private void Search(List<string> folders, PIConfigData options)
        {
            if (folders == null || folders.Count == 0)
            {
                progressSite.ShowNoSettingDirMessageBox();
                return;
            }
            searching = true;
            stopRequested = false;
            results.Clear();
            SynchronizationContext ui = SynchronizationContext.Current;
            List<string> roots = new List<string>(folders);
            if (ui == null)
            {
                Walk(roots, options, null);
                return;
            }
            Thread worker = new Thread(() => Walk(roots, options, ui));
            worker.IsBackground = true;
            worker.Start();
            progressSite.ShowProgressDlg();
        }

        private void Walk(List<string> roots, PIConfigData options, SynchronizationContext ui)
        {
            Post(ui, progressSite.SetStartSearchTime);
            Stack<string> dirs = new Stack<string>(roots);
            while (dirs.Count > 0 && !stopRequested)
            {
                string dir = dirs.Pop();
                string[] files, subDirs;
                try
                {
                    files = Directory.GetFiles(dir);
                    subDirs = Directory.GetDirectories(dir);
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (string sub in subDirs)
                    dirs.Push(sub);
                foreach (string file in files)
                {
                    int tab = DocumentTab(file, options);
                    if (tab > 0 && !stopRequested)
                        Post(ui, () => AddResult(file, tab));
                }
            }
            bool stopped = stopRequested;
            Post(ui, () =>
            {
                searching = false;
                WriteSearchRecord();
                progressSite.SetEndSearchTime();
                progressSite.CloseProgressDlg();
                if (!stopped)
                    progressSite.ShowSearchResultMessageBox();
            });
        }

        private static void Post(SynchronizationContext ui, Action action)
        {
            if (ui == null)
                action();
            else
                ui.Post(state => action(), null);
        }

        // 1 Hwp, 2 HCell, 3 HShow, 4 Etc (office documents of other makers); 0 = not searched.
        private static int DocumentTab(string file, PIConfigData options)
        {
            switch (Path.GetExtension(file).ToUpperInvariant())
            {
                case ".HWP": case ".HWPX": return options.m_SearchHwp ? 1 : 0;
                case ".CELL": case ".NXL": return options.m_SearchCell ? 2 : 0;
                case ".SHOW": case ".HPT": return options.m_SearchShow ? 3 : 0;
                case ".DOC": case ".DOCX": case ".XLS": case ".XLSX": case ".PPT": case ".PPTX": return options.m_SearchMS ? 4 : 0;
                default: return 0;
            }
        }

        private void AddResult(string file, int tab)
        {
            results.Add(file);
            foreach (int tabIndex in new[] { 0, tab })
            {
                PrivacyListViewContentsCli contents = new PrivacyListViewContentsCli();
                contents.tabIndex = tabIndex;
                contents.filePath = FolderOf(file);
                contents.fileName = Path.GetFileName(file);
                contents.arrResultCnt = new int[] { 0, 0, 0, 0, 0, 0, -1, -1 };
                resultSite.AddListItem(contents);
            }
        }

        // The folder with its closing separator, as the result rows show it.
        private static string FolderOf(string file) { return file.Substring(0, file.Length - Path.GetFileName(file).Length); }

        private void WriteSearchRecord()
        {
            string folder = Path.Combine(GetUserDataFolder(), "Report");
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt"), results.ToArray());
        }

        public void ReadRegistry() { }

        public void WriteRegistry(PIConfigData data) { data.CopyTo(config); }

        public void GetNativePIData(PIConfigData data) { config.CopyTo(data); }

        public string GetPIPW() { return config.m_PIPW; }

        public string GetFilePW() { return config.m_FilePW; }

        public bool IsLibraryPath(string path)
        {
            string libraries = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Windows", "Libraries");
            return path.StartsWith(libraries, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsEnablePIChecked(List<int> totalIndexes) { return IsEnableChecked(totalIndexes, piStates); }

        public bool IsEnablePWChecked(List<int> totalIndexes) { return IsEnableChecked(totalIndexes, pwStates); }

        private bool IsEnableChecked(List<int> totalIndexes, Dictionary<string, int> states)
        {
            if (totalIndexes == null)
                return false;
            foreach (int index in totalIndexes)
                if (index >= 0 && index < results.Count && GetState(states, results[index]) != StateTrue)
                    return true;
            return false;
        }

        // Protecting data or setting a password rewrites the document, which is the absent engine's work.
        public void RunPIPW(bool isPIData, List<int> totalIndexes, PIConfigData options)
        {
            foreach (int index in totalIndexes)
            {
                if (index < 0 || index >= results.Count)
                    continue;
                string filePath = results[index];
                (isPIData ? piStates : pwStates)[filePath] = StateFail;
                PrivacyHistoryListViewContentsCli item = new PrivacyHistoryListViewContentsCli();
                item.filePath = FolderOf(filePath);
                item.fileName = Path.GetFileName(filePath);
                item.setPI = GetState(piStates, filePath) == StateTrue ? 1 : 0;
                item.setPW = GetState(pwStates, filePath) == StateTrue ? 1 : 0;
                item.setDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                item.comment = "";
                history.Add(item);
                resultSite.AddHistoryListItem(item);
            }
        }

        private static int GetState(Dictionary<string, int> states, string filePath)
        {
            int state;
            return states.TryGetValue(filePath, out state) ? state : StateNone;
        }

        public int GetDoingFilePIState(string filePath) { return GetState(piStates, filePath); }

        public int GetDoingFilePWState(string filePath) { return GetState(pwStates, filePath); }

        public void DeletePIFileData(int index, bool deleted)
        {
            if (index >= 0 && index < results.Count)
                results.RemoveAt(index);
        }

        public void LogDeleteAll() { history.Clear(); }

        public void ResetList(bool isHistory)
        {
            if (isHistory)
                history.Clear();
            else
                results.Clear();
        }

        public void SetReportData(SummaryReportWMDataInfo data) { ReportData = data; }

        public bool HdkIsHwp50File(string filePath) { return HasSignature(filePath, new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }) || HasSignature(filePath, new byte[] { 0x50, 0x4B, 0x03, 0x04 }); }

        public bool HdkIsHwp30File(string filePath) { return HasSignature(filePath, System.Text.Encoding.ASCII.GetBytes("HWP Document File V3")); }

        private static bool HasSignature(string filePath, byte[] signature)
        {
            byte[] head = new byte[signature.Length];
            using (FileStream stream = File.OpenRead(filePath))
                if (stream.Read(head, 0, head.Length) != head.Length)
                    return false;
            for (int i = 0; i < head.Length; i++)
                if (head[i] != signature[i])
                    return false;
            return true;
        }

        public string GetCommonFolder() { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "TALRETEC") + Path.DirectorySeparatorChar; }

        public string GetCommonDataFolder() { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TALRETEC", "EvraRix") + Path.DirectorySeparatorChar; }

        public string GetTempFolder() { return Path.GetTempPath(); }

        public string GetUserDataFolder() { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TALRETEC", "User", "EvraRix") + Path.DirectorySeparatorChar; }

        public string GetSharedDataFolder() { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "TALRETEC", "EvraRix") + Path.DirectorySeparatorChar; }

        public string GetWorkFolder() { return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar; }

        public string GetEvraRixVersion() { return typeof(PrivacyManagerProxy).Assembly.GetName().Version.ToString(); }
    }
}
