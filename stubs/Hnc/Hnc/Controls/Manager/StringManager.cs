// Stand-in for the vendor framework's StringManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class StringManager
    {
        // The application's string table: the *_strings.xml files shipped in Layout/ beside the program
        // (<Strings><String Id="IDS_x">text</String></Strings>); a missing id reads back as the id.
        public Dictionary<string, string> Strings { get; } = new Dictionary<string, string>();
        private bool isLoaded;

        public string GetString(string id) { return GetString(id, true); }

        public string GetString(string id, bool useDefault)
        {
            if (!isLoaded)
                Load();
            string text;
            return Strings.TryGetValue(id, out text) ? text : id;
        }

        private void Load()
        {
            isLoaded = true;
            string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout");
            if (!System.IO.Directory.Exists(folder))
                return;
            foreach (string file in System.IO.Directory.GetFiles(folder, "*_strings.xml"))
                foreach (System.Xml.Linq.XElement item in System.Xml.Linq.XDocument.Load(file).Root.Elements("String"))
                    Strings[(string)item.Attribute("Id")] = item.Value;
        }

        public string GetFormatString(string id) { return GetString(id, true); }
        public string GetString(string id, Hnc.Controls.ContainerType containerType) { return GetString(id, true); }
        public string GetString(string id, Hnc.Controls.ContainerType containerType, bool useDefault) { return GetString(id, useDefault); }
        public string GetFormatString(string id, Hnc.Controls.ContainerType containerType) { return GetString(id, true); }
        public string AppName { get; set; }
        public bool IsInitialized { get; private set; }
        public void InitInternal() { IsInitialized = true; }
    }
}
