/*
 * Keeps the most-recently-used file list for the "HShow" section of the ini store, with each entry
 * held as one XML fragment. AddLastFile builds an entry from a file on disk and passes it to
 * AddLastFileList. That method reads every stored entry, drops the one with the same path and
 * modified time, puts the new one first, cuts the list to 50 and rewrites the whole section under
 * the ini lock. GetHShowLastFileListInfos and XmlToHShowLastFileListInfo parse the stored
 * fragments, and HShowLastFileListInfoToXml writes them back in the same attribute layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Hnc.Controls.Manager;
using Hnc.Office.Util;

namespace Hsl
{
    public class HslRecentManager : OfficeRecentManager
    {
        /// <summary>
        /// Entries past this count are cut from the tail, so the oldest go first.
        /// </summary>
        private const int MAX_LAST_FILE_COUNT = 50;

        public override void AddLastFileList(RecentFileData data)
        {
            if (data == null)
                return;

            if (IniManager == null || PathManager == null)
                return;

            // A missing path, app name or modified time leaves the stored list untouched.
            if (string.IsNullOrEmpty(data.PathName) ||
                string.IsNullOrEmpty(data.AppName) ||
                string.IsNullOrEmpty(data.LastPageIndex.ToString()) ||
                string.IsNullOrEmpty(data.LastModifiedTime))
                return;

            List<RecentFileData> allFileList = GetHShowLastFileListInfos(IniManager);
            if (allFileList == null)
                return;

            RecentFileData existFileInfo = null;
            // An entry matches only when both the modified time and the path agree, so the same
            // path saved at a different time stays as a separate entry.
            foreach (RecentFileData fileInfo in allFileList)
            {
                if (data.LastModifiedTime != fileInfo.LastModifiedTime)
                    continue;
                if (data.PathName != fileInfo.PathName)
                    continue;

                existFileInfo = fileInfo;
                break;
            }

            if (existFileInfo != null)
            {
                allFileList.Remove(existFileInfo);
            }

            // Index 0 is the newest entry, which is why truncation removes the oldest ones.
            allFileList.Insert(0, data);

            TruncateLastFileList(allFileList);

            IniManager.Lock();
            // The section is cleared and rebuilt from the full list rather than patched, so the
            // stored order always equals the order of allFileList.
            IniManager.Clear("HShow", "LastFileListInfos", "LastFileListInfo", false);

            List<string> strLastFileListInfos = new List<string>();
            for (int i = 0; i < allFileList.Count; i++)
            {
                strLastFileListInfos.Add(HShowLastFileListInfoToXml(allFileList[i]));
            }
            IniManager.AddDatas("HShow", "LastFileListInfos", strLastFileListInfos, false);
            IniManager.Save(PathManager.AppName);
            IniManager.Unlock();
        }

        /// <summary>
        /// Puts an opened or saved document first in the list, with the file's modified time. A save gives the page worked
        /// on; an open (page -1) keeps the page of the entry for the same file and time, else 0.
        /// </summary>
        public void AddLastFile(string filePath, int workingPageIndex)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath) || IniManager == null || PathManager == null)
                return;

            RecentFileData data = new RecentFileData();
            // The full path makes relative and absolute names of one file compare equal in the
            // duplicate check.
            data.PathName = Path.GetFullPath(filePath);
            data.AppName = PathManager.AppName;
            data.LastWorkingTime = DateTime.Now.ToString("yyyyMMddHHmm");
            // The modified time keeps seconds while the working time keeps only minutes. Only the
            // modified time takes part in matching, so a file changed on disk since its last entry
            // gets a new entry, and the older one stays.
            data.LastModifiedTime = File.GetLastWriteTime(filePath).ToString("yyyyMMddHHmmss");
            data.LastPageIndex = Math.Max(0, workingPageIndex);
            if (workingPageIndex < 0)
            {
                // An empty store gives an empty list here, so the loop is skipped and the page
                // stays 0.
                foreach (RecentFileData fileInfo in GetHShowLastFileListInfos(IniManager))
                {
                    if (fileInfo.PathName == data.PathName && fileInfo.LastModifiedTime == data.LastModifiedTime)
                    {
                        data.LastPageIndex = fileInfo.LastPageIndex;
                        break;
                    }
                }
            }
            AddLastFileList(data);
        }

        public static List<RecentFileData> GetHShowLastFileListInfos(IniManager iniManager)
        {
            List<RecentFileData> fileList = new List<RecentFileData>();
            // A null result from the ini store yields an empty list, never null.
            List<string> xmlList = iniManager.GetElements("HShow", "LastFileListInfos", "LastFileListInfo", true);
            if (xmlList != null)
            {
                foreach (string xml in xmlList)
                {
                    fileList.Add(XmlToHShowLastFileListInfo(xml));
                }
            }
            return fileList;
        }

        public static RecentFileData XmlToHShowLastFileListInfo(string xml)
        {
            XmlDocument xmlData = new XmlDocument();
            // With no resolver, LoadXml fetches no external DTDs or entities.
            xmlData.XmlResolver = null;
            xmlData.LoadXml(xml);
            XmlNode nodeRoot = xmlData.DocumentElement;

            if (null == nodeRoot)
                return null;

            RecentFileData info = new RecentFileData();
            // A missing attribute leaves its field at the default. AppName is never read, since
            // the writer below does not store it.
            if (nodeRoot.Attributes["PathName"] != null)
            {
                info.PathName = nodeRoot.Attributes["PathName"].Value;
            }

            if (nodeRoot.Attributes["LastPageIndex"] != null)
            {
                // A value that is not a 16-bit integer makes Int16.Parse throw, which aborts
                // reading the whole list.
                info.LastPageIndex = Int16.Parse(nodeRoot.Attributes["LastPageIndex"].Value);
            }

            if (nodeRoot.Attributes["LastWorkingTime"] != null)
            {
                info.LastWorkingTime = nodeRoot.Attributes["LastWorkingTime"].Value;
            }

            if (nodeRoot.Attributes["LastModifiedTime"] != null)
            {
                info.LastModifiedTime = nodeRoot.Attributes["LastModifiedTime"].Value;
            }

            return info;
        }

        protected static string HShowLastFileListInfoToXml(RecentFileData info)
        {
            XmlWriterSettings setting = new XmlWriterSettings();
            // With no declaration, each entry is a bare element such as <LastFileListInfo
            // PathName="a.show" LastPageIndex="3" LastWorkingTime="..." LastModifiedTime="..." />,
            // which the ini store holds as one item.
            setting.OmitXmlDeclaration = true;
            setting.Indent = true;
            setting.NewLineChars = Environment.NewLine;

            StringBuilder strXml = new StringBuilder();
            using (XmlWriter xw = XmlWriter.Create(strXml, setting))
            {
                xw.WriteStartElement("LastFileListInfo");
                {
                    xw.WriteAttributeString("PathName", info.PathName);
                    xw.WriteAttributeString("LastPageIndex", info.LastPageIndex.ToString());
                    xw.WriteAttributeString("LastWorkingTime", info.LastWorkingTime);
                    xw.WriteAttributeString("LastModifiedTime", info.LastModifiedTime);
                }
                xw.WriteEndElement();
                xw.Flush();
            }
            return strXml.ToString();
        }

        private void TruncateLastFileList(List<RecentFileData> allFileList)
        {
            if (allFileList == null)
                return;
            if (allFileList.Count == 0)
                return;

            int nAllCount = allFileList.Count;
            if (MAX_LAST_FILE_COUNT < nAllCount)
            {
                // For 53 entries nRemoveCount is 3, and RemoveRange(50, 3) drops indexes 50 to 52.
                // A list of 50 or fewer is left as it is.
                int nRemoveCount = nAllCount - MAX_LAST_FILE_COUNT;
                allFileList.RemoveRange(MAX_LAST_FILE_COUNT, nRemoveCount);
            }
        }
    }
}
