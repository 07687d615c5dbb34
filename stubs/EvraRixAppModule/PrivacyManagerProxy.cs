// Stand-in for the native personal-data search engine proxy (EvraRix.AppModule.PrivacyManagerProxy).
// It keeps the settings and passwords it is given in the user's registry, reads the text of plain-text files and the
// XML parts of zip-based documents in the chosen folders, counts each chosen kind of personal data by its written form
// and reports the files holding some through the two sites. Protection masks the found items in the files it can
// rewrite; the document password is set on zip-based Office documents (docx, xlsx, pptx); any other document is the
// absent document engine's work (not processed).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;

namespace EvraRix.AppModule
{
    public class PrivacyManagerProxy
    {
        public const int StateNone = 0, StateTrue = 1, StateFail = 2;
        private const string RegistryKeyPath = @"Software\TALRETEC\EvraRix";

        private readonly IProgressDlgSiteCli progressSite;
        private readonly IResultViewSiteCli resultSite;
        private readonly PIConfigData config = new PIConfigData { m_Account = true, m_Email = true, m_Telephone = true, m_Resident = true, m_Credit = true, m_IPAddress = true, m_Address = true, m_IndentityNum = true, m_SearchHwp = true, m_SearchCell = true, m_SearchShow = true, m_SearchMS = true, m_PIPW = "", m_FilePW = "" };
        private readonly List<string> results = new List<string>();
        private readonly Dictionary<string, int[]> counts = new Dictionary<string, int[]>();
        private readonly List<PrivacyHistoryListViewContentsCli> history = new List<PrivacyHistoryListViewContentsCli>();
        private readonly Dictionary<string, int> piStates = new Dictionary<string, int>();
        private readonly Dictionary<string, int> pwStates = new Dictionary<string, int>();
        private volatile bool searching;
        private volatile bool stopRequested;

        public PrivacyManagerProxy(IProgressDlgSiteCli progressSite, IResultViewSiteCli resultSite)
        {
            this.progressSite = progressSite;
            this.resultSite = resultSite;
            ReadRegistry();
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
            counts.Clear();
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
            List<KeyValuePair<string, int>> documents = new List<KeyValuePair<string, int>>();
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
                    if (tab > 0)
                        documents.Add(new KeyValuePair<string, int>(file, tab));
                }
            }
            for (int i = 0; i < documents.Count && !stopRequested; i++)
            {
                string file = documents[i].Key;
                int tab = documents[i].Value, index = i + 1;
                Post(ui, () => progressSite.SetSearchFileInfo(FolderOf(file), Path.GetFileName(file), index * 100 / documents.Count, documents.Count));
                int[] found = CountItems(ReadText(file), options);
                if (found.Any(n => n > 0))
                    Post(ui, () => AddResult(file, tab, found));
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

        // 1 Hwp, 2 HCell, 3 HShow, 4 Etc (office documents of other makers and plain text); 0 = not searched.
        private static int DocumentTab(string file, PIConfigData options)
        {
            switch (Path.GetExtension(file).ToUpperInvariant())
            {
                case ".HWP": case ".HWPX": return options.m_SearchHwp ? 1 : 0;
                case ".CELL": case ".NXL": return options.m_SearchCell ? 2 : 0;
                case ".SHOW": case ".HPT": return options.m_SearchShow ? 3 : 0;
                case ".DOC": case ".DOCX": case ".XLS": case ".XLSX": case ".PPT": case ".PPTX": case ".TXT": return options.m_SearchMS ? 4 : 0;
                default: return 0;
            }
        }

        private void AddResult(string file, int tab, int[] found)
        {
            results.Add(file);
            counts[file] = found;
            foreach (int tabIndex in new[] { 0, tab })
            {
                PrivacyListViewContentsCli contents = new PrivacyListViewContentsCli();
                contents.tabIndex = tabIndex;
                contents.filePath = FolderOf(file);
                contents.fileName = Path.GetFileName(file);
                contents.arrResultCnt = found.Concat(new[] { -1, -1 }).ToArray();
                resultSite.AddListItem(contents);
            }
        }

        // The folder with its closing separator, as the result rows show it.
        private static string FolderOf(string file) { return file.Substring(0, file.Length - Path.GetFileName(file).Length); }

        private void WriteSearchRecord()
        {
            string folder = Path.Combine(GetUserDataFolder(), "Report");
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt"), results.Select(file => file + "\t" + string.Join("\t", counts[file])).ToArray());
        }

        // Kinds of personal data by written form, in matching order (a matched item is blanked before the next kind
        // looks); each with its result column (0 bank/card, 1 internet, 2 phone, 3 resident, 4 personal ID, 5 address).
        private static readonly Regex[] Forms =
        {
            new Regex(@"\b\d{6}-[1-4]\d{6}\b"),                                            // resident registration number
            new Regex(@"\b\d{2}-\d{2}-\d{6}-\d{2}\b|\b[A-Z]{1,2}\d{7,8}\b"),               // driver's licence, passport number
            new Regex(@"\b\d{4}[- ]\d{4}[- ]\d{4}[- ]\d{4}\b"),                            // credit card number
            new Regex(@"(?<![\d-])0\d{1,2}[-)]\d{3,4}-\d{4}\b"),                           // phone number
            new Regex(@"\b\d{3,6}-\d{2,6}-\d{4,7}\b"),                                     // bank account number
            new Regex(@"[\w.+-]+@[\w-]+(\.[\w-]+)+"),                                      // e-mail
            new Regex(@"\b(25[0-5]|2[0-4]\d|1?\d?\d)(\.(25[0-5]|2[0-4]\d|1?\d?\d)){3}\b"),  // IP address
            new Regex(@"[가-힣]+(시|도)\s+[가-힣]+(시|군|구)(\s+[가-힣\d]+(읍|면|동|로|길))+\s*\d+(-\d+)?") // address
        };
        private static readonly int[] FormColumns = { 3, 4, 0, 2, 0, 1, 1, 5 };

        private static bool[] FormsChosen(PIConfigData o)
        {
            return new[] { o.m_Resident, o.m_IndentityNum, o.m_Credit, o.m_Telephone, o.m_Account, o.m_Email, o.m_IPAddress, o.m_Address };
        }

        private static int[] CountItems(string text, PIConfigData options)
        {
            int[] found = new int[6];
            Mask(text ?? string.Empty, FormsChosen(options), found);
            return found;
        }

        // Replaces each letter and digit of the chosen kinds' items with '*' and counts them in found (may be null).
        private static string Mask(string text, bool[] chosen, int[] found)
        {
            char[] masked = text.ToCharArray();
            for (int k = 0; k < Forms.Length; k++)
                text = Forms[k].Replace(text, m =>
                {
                    if (chosen[k] && found != null)
                        found[FormColumns[k]]++;
                    for (int i = m.Index; chosen[k] && i < m.Index + m.Length; i++)
                        masked[i] = char.IsLetterOrDigit(masked[i]) ? '*' : masked[i];
                    return new string(' ', m.Length);
                });
            return new string(masked);
        }

        // UTF-8 when the bytes are valid UTF-8, else the system's code page.
        private static Encoding TextEncoding(string file)
        {
            try
            {
                new UTF8Encoding(false, true).GetString(File.ReadAllBytes(file));
                return new UTF8Encoding(false);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.Default;
            }
        }

        private static bool IsZip(string file) { return HasSignature(file, new byte[] { 0x50, 0x4B, 0x03, 0x04 }); }

        // The text of a plain-text file, or of the XML parts of a zip-based document; null for what only a document engine reads.
        private static string ReadText(string file)
        {
            try
            {
                if (!IsZip(file))
                    return Path.GetExtension(file).Equals(".txt", StringComparison.OrdinalIgnoreCase) ? File.ReadAllText(file, TextEncoding(file)) : null;
                StringBuilder text = new StringBuilder();
                using (ZipArchive zip = new ZipArchive(File.OpenRead(file), ZipArchiveMode.Read))
                    foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.FullName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)))
                        using (StreamReader reader = new StreamReader(entry.Open()))
                            text.AppendLine(WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(reader.ReadToEnd(), @"</(\w+:)?(p|si|c)>", "\n"), "<[^>]*>", "")));
                return text.ToString();
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidDataException)
            {
                return null;
            }
        }

        // Masks the chosen kinds in the file's text (in the text of each XML part of a zip-based document).
        private static int Protect(string file, PIConfigData options)
        {
            bool[] chosen = FormsChosen(options);
            try
            {
                if (!IsZip(file))
                {
                    if (!Path.GetExtension(file).Equals(".txt", StringComparison.OrdinalIgnoreCase))
                        return StateNone;
                    Encoding encoding = TextEncoding(file);
                    File.WriteAllText(file, Mask(File.ReadAllText(file, encoding), chosen, null), encoding);
                    return StateTrue;
                }
                using (ZipArchive zip = new ZipArchive(File.Open(file, FileMode.Open, FileAccess.ReadWrite), ZipArchiveMode.Update))
                    foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.FullName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)).ToList())
                        using (Stream stream = entry.Open())
                        {
                            string xml = new StreamReader(stream).ReadToEnd();
                            byte[] masked = new UTF8Encoding(false).GetBytes(Regex.Replace(xml, ">([^<]+)<", m => ">" + Mask(m.Groups[1].Value, chosen, null) + "<"));
                            stream.SetLength(0);
                            stream.Write(masked, 0, masked.Length);
                        }
                return StateTrue;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidDataException)
            {
                return StateFail;
            }
        }

        // Each setting is a value named after its field: a flag as a DWORD, the folders as a multi-string, a password as a string.
        public void ReadRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyPath))
                foreach (FieldInfo field in typeof(PIConfigData).GetFields())
                {
                    object value = key == null ? null : key.GetValue(field.Name);
                    if (value is int)
                        field.SetValue(config, (int)value != 0);
                    else if (value is string[])
                        field.SetValue(config, new List<string>((string[])value));
                    else if (value is string)
                        field.SetValue(config, value);
                }
        }

        public void WriteRegistry(PIConfigData data)
        {
            data.CopyTo(config);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKeyPath))
                foreach (FieldInfo field in typeof(PIConfigData).GetFields())
                {
                    object value = field.GetValue(config);
                    if (value is bool)
                        key.SetValue(field.Name, (bool)value ? 1 : 0, RegistryValueKind.DWord);
                    else if (value is List<string>)
                        key.SetValue(field.Name, ((List<string>)value).ToArray(), RegistryValueKind.MultiString);
                    else if (value is string)
                        key.SetValue(field.Name, value);
                }
        }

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

        // Protection masks the found items of the chosen kinds (the settings when options is null); the document
        // password is the file password. A file not processed gets no history row.
        public void RunPIPW(bool isPIData, List<int> totalIndexes, PIConfigData options)
        {
            foreach (int index in totalIndexes)
            {
                if (index < 0 || index >= results.Count)
                    continue;
                string filePath = results[index];
                int state = isPIData ? Protect(filePath, options ?? config) : SetPassword(filePath);
                (isPIData ? piStates : pwStates)[filePath] = state;
                if (state == StateNone)
                    continue;
                PrivacyHistoryListViewContentsCli item = new PrivacyHistoryListViewContentsCli();
                item.filePath = FolderOf(filePath);
                item.fileName = Path.GetFileName(filePath);
                item.setPI = GetState(piStates, filePath) == StateTrue ? 1 : 0;
                if (state == StateTrue)
                    counts[filePath] = new int[6];
                item.setPW = GetState(pwStates, filePath) == StateTrue ? 1 : 0;
                item.setDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                item.comment = "";
                history.Add(item);
                resultSite.AddHistoryListItem(item);
            }
        }

        // Sets the file password on a zip-based Office document; other documents stay not processed.
        private int SetPassword(string filePath)
        {
            if (!new[] { ".DOCX", ".XLSX", ".PPTX" }.Contains(Path.GetExtension(filePath).ToUpperInvariant()))
                return StateNone;
            try
            {
                if (!IsZip(filePath))
                    return StateNone;
                OfficeDocumentPassword.Set(filePath, config.m_FilePW);
                return StateTrue;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return StateFail;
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

        // Writes the report file the request names: per chosen search record, its files with their counts
        // (each kind's count with details, the file's total without) and the record's totals.
        public void SetReportData(SummaryReportWMDataInfo data)
        {
            List<string> lines = new List<string>();
            foreach (string record in data.historyList)
            {
                string recordFile = Path.Combine(GetUserDataFolder(), "Report", record + ".txt");
                if (!File.Exists(recordFile))
                    continue;
                int[] totals = new int[6];
                List<string> rows = new List<string>();
                foreach (string[] fields in File.ReadAllLines(recordFile).Select(line => line.Split('\t')).Where(f => f.Length == 7))
                {
                    int[] found = fields.Skip(1).Select(int.Parse).ToArray();
                    for (int i = 0; i < 6; i++)
                        totals[i] += found[i];
                    rows.Add(fields[0] + "\t" + (data.detailCheck ? string.Join("\t", found) : found.Sum().ToString()));
                }
                lines.Add(string.Format("Search {0}: {1} files", record, rows.Count));
                lines.Add(data.detailCheck ? "File\tBank/card\tInternet\tPhone\tResident no.\tPersonal ID\tAddress" : "File\tItems");
                lines.AddRange(rows);
                lines.Add("Total\t" + (data.detailCheck ? string.Join("\t", totals) : totals.Sum().ToString()));
                lines.Add(string.Empty);
            }
            File.WriteAllLines(Path.Combine(data.filePath, data.fileName), lines.ToArray());
        }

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
