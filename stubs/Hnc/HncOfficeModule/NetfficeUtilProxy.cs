// Stand-in for the vendor office module's NetfficeUtilProxy (the cloud drive; no drive here).
using System;
using System.Collections.Generic;

namespace HncOfficeModule
{
    public class NetfficeUtilProxy
    {
        public object GetNetfficeDriveUrl() { return default(object); }
        public bool InitProtocolModule() { return default(bool); }
        public bool IsConfigExist(string arg0, string arg1) { return default(bool); }
        public bool IsUsable() { return default(bool); }
        public bool IsUsable(string featureNameId) { return IsUsable(); }
        public void NetfficeLogout() { }
        public bool FindSessionByNetfficeDriveUrl() { return false; }
        public bool IsCustomNetffice() { return false; }
        public string GetAccountName() { return null; }

    }
}
