// Stand-in for the vendor framework's OfficeRecentManager.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public class OfficeRecentManager : Hnc.Controls.Manager.RecentManager
    {
        private readonly List<string> existingFiles = new List<string>();
        private readonly List<string> webAddresses = new List<string>();
        private readonly List<string> emailAddresses = new List<string>();
        public void AddExistingFilePath(string path) { existingFiles.Remove(path); existingFiles.Insert(0, path); }
        public List<string> GetExistingFileList() { return new List<string>(existingFiles); }
        public void AddWebAddress(string address) { webAddresses.Remove(address); webAddresses.Insert(0, address); }
        public List<string> GetWebAddressList() { return new List<string>(webAddresses); }
        public void AddEmailAddress(string address) { emailAddresses.Remove(address); emailAddresses.Insert(0, address); }
        public List<string> GetEmailAddressList() { return new List<string>(emailAddresses); }
        public void RemoveEmailAddressFromXml(string address) { emailAddresses.Remove(address); }
        public string GetTranslateLanguage(string arg0, string arg1) { return default(string); }
        public void SetTranslateLanguage(string arg0, string arg1, object text) { }
    }
}
