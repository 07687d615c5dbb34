// Stand-in for the vendor framework's StringManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class StringManager
    {
        // The application's string table (loaded from the absent resource files); a missing id reads back as the id.
        public Dictionary<string, string> Strings { get; } = new Dictionary<string, string>();

        public string GetString(string id) { return GetString(id, true); }

        public string GetString(string id, bool useDefault)
        {
            string text;
            return Strings.TryGetValue(id, out text) ? text : id;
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
