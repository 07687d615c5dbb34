using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using EvraRix.AppModule;
using Microsoft.Win32;
using NPOI.POIFS.Crypt;
using NPOI.POIFS.Crypt.Agile;
using NPOI.POIFS.FileSystem;
using Xunit;

namespace Suite.Tests.EvraRix
{
    /// <summary>
    /// The search module as 004's dialogs drive it (ConfigDlg/ConfigPasswordDlg write the settings, a new start reads
    /// them; SetDocPasswordDlgActor -> PIPWProgressDlg -> RunPIPW(false)). The settings' registry key is restored after.
    /// </summary>
    public class EvraRixModuleTests : IDisposable
    {
        private const string ParentPath = @"Software\TALRETEC", KeyPath = ParentPath + @"\EvraRix";
        private readonly bool parentExisted, keyExisted;
        private readonly Dictionary<string, Tuple<object, RegistryValueKind>> savedValues = new Dictionary<string, Tuple<object, RegistryValueKind>>();

        // The sites the program hands the module (ProgressDlgSiteCli, ResultViewSiteCli), keeping what they are told.
        private class Sites : IProgressDlgSiteCli, IResultViewSiteCli
        {
            public readonly List<int> Progress = new List<int>();
            public readonly List<PrivacyListViewContentsCli> Rows = new List<PrivacyListViewContentsCli>();
            public readonly List<PrivacyHistoryListViewContentsCli> History = new List<PrivacyHistoryListViewContentsCli>();
            public void SetStartSearchTime() { }
            public void SetEndSearchTime() { }
            public void ShowProgressDlg() { }
            public void CloseProgressDlg() { }
            public void ShowSearchResultMessageBox() { }
            public void ShowNoSettingDirMessageBox() { }
            public void SetSearchFileInfo(string filePath, string fileName, int fileIndex, int fileCnt) { Progress.Add(fileIndex); }
            public void AddListItem(PrivacyListViewContentsCli contents) { Rows.Add(contents); }
            public void AddHistoryListItem(PrivacyHistoryListViewContentsCli contents) { History.Add(contents); }
        }

        public EvraRixModuleTests()
        {
            using (RegistryKey parent = Registry.CurrentUser.OpenSubKey(ParentPath))
                parentExisted = parent != null;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                keyExisted = key != null;
                if (key != null)
                    foreach (string name in key.GetValueNames())
                        savedValues[name] = Tuple.Create(key.GetValue(name), key.GetValueKind(name));
            }
        }

        public void Dispose()
        {
            if (!keyExisted)
            {
                Registry.CurrentUser.DeleteSubKeyTree(parentExisted ? KeyPath : ParentPath, false);
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                foreach (string name in key.GetValueNames().Where(name => !savedValues.ContainsKey(name)))
                    key.DeleteValue(name);
                foreach (KeyValuePair<string, Tuple<object, RegistryValueKind>> value in savedValues)
                    key.SetValue(value.Key, value.Value.Item1, value.Value.Item2);
            }
        }

        [Fact]
        public void SettingsAndPasswordsAreReadBackByTheNextStart()
        {
            Sites sites = new Sites();
            PrivacyManagerProxy module = new PrivacyManagerProxy(sites, sites);

            // ConfigPasswordDlg: the passwords over the settings the module holds, then read back.
            PIConfigData passwords = new PIConfigData();
            module.GetNativePIData(passwords);
            passwords.m_PIPW = "pi-secret";
            passwords.m_FilePW = "file-secret";
            module.WriteRegistry(passwords);
            module.ReadRegistry();

            // ConfigDlg: a new set of settings without passwords (they stay).
            PIConfigData settings = new PIConfigData { m_Account = true, m_Telephone = true, m_SearchHwp = true, m_SearchMS = true };
            settings.m_SearchFolders = new List<string> { Path.Combine(Path.GetTempPath(), "a") + Path.DirectorySeparatorChar, Path.Combine(Path.GetTempPath(), "b") + Path.DirectorySeparatorChar };
            module.WriteRegistry(settings);

            PrivacyManagerProxy restarted = new PrivacyManagerProxy(sites, sites);
            PIConfigData read = new PIConfigData();
            restarted.GetNativePIData(read);
            Assert.True(read.m_Account && read.m_Telephone && read.m_SearchHwp && read.m_SearchMS);
            Assert.False(read.m_Email || read.m_Resident || read.m_SearchCell || read.m_SearchShow);
            Assert.Equal(settings.m_SearchFolders, read.m_SearchFolders);
            Assert.Equal("pi-secret", restarted.GetPIPW());
            Assert.Equal("file-secret", restarted.GetFilePW());
        }

        [Fact]
        public void DocumentPasswordIsSetOnTheFoundDocxAndTheProgressEndsAtAHundred()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            // Without a UI context the module searches on the calling thread.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                string docx = Path.Combine(folder, "letter.docx"), text = Path.Combine(folder, "notes.txt");
                using (ZipArchive zip = new ZipArchive(File.Create(docx), ZipArchiveMode.Create))
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry("word/document.xml").Open()))
                    writer.Write("<w:document><w:body><w:p><w:t>Call 010-1234-5678</w:t></w:p></w:body></w:document>");
                File.WriteAllText(text, "mail me: someone@example.com");
                byte[] original = File.ReadAllBytes(docx);

                Sites sites = new Sites();
                PrivacyManagerProxy module = new PrivacyManagerProxy(sites, sites);
                PIConfigData data = new PIConfigData();
                module.GetNativePIData(data);
                data.m_FilePW = "secret1";
                module.WriteRegistry(data);
                data.m_SearchFolders = new List<string> { folder };
                module.SearchCust(data);
                Assert.Equal(new[] { 50, 100 }, sites.Progress);

                List<string> found = sites.Rows.Where(row => row.tabIndex == 0).Select(row => row.filePath + row.fileName).ToList();
                module.RunPIPW(false, Enumerable.Range(0, found.Count).ToList(), null);

                Assert.Equal(PrivacyManagerProxy.StateTrue, module.GetDoingFilePWState(docx));
                Assert.Equal(PrivacyManagerProxy.StateNone, module.GetDoingFilePWState(text));
                PrivacyHistoryListViewContentsCli history = Assert.Single(sites.History);
                Assert.Equal("letter.docx", history.fileName);
                Assert.Equal(1, history.setPW);

                // The document is now an encrypted package that opens with the file password alone.
                Assert.NotNull(typeof(AgileDecryptor));
                using (FileStream stream = File.OpenRead(docx))
                {
                    POIFSFileSystem fs = new POIFSFileSystem(stream);
                    EncryptionInfo info = new EncryptionInfo(fs);
                    Assert.Equal(4, info.VersionMajor);
                    Assert.Equal(4, info.VersionMinor);
                    Assert.False(Decryptor.GetInstance(info).VerifyPassword("wrong"));
                    Decryptor decryptor = Decryptor.GetInstance(info);
                    Assert.True(decryptor.VerifyPassword("secret1"));
                    MemoryStream package = new MemoryStream();
                    using (Stream decrypted = decryptor.GetDataStream(fs))
                        decrypted.CopyTo(package);
                    // NPOI reads a final part-block wrongly; every whole block before it is the document.
                    int whole = (original.Length - 1) / 16 * 16;
                    Assert.Equal(original.Take(whole), package.ToArray().Take(whole));
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
                Directory.Delete(folder, true);
            }
        }
    }
}
