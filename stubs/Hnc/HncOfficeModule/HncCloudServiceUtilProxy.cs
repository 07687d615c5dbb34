// Stand-in for the native office module's HncCloudServiceUtilProxy: the session of a cloud drive; no sign-in service answers here, so no session is ever found.
using System;
using HslAppModule;

namespace HncOfficeModule
{
    public class HncCloudServiceUtilProxy : IDisposable
    {
        private string accountId;

        public HncCloudServiceUtilProxy(CloudServiceType serviceType) { ServiceType = serviceType; }

        public CloudServiceType ServiceType { get; private set; }
        public bool InitProtocolModule() { return true; }
        public bool FindSession() { return accountId != null; }
        public string GetAccountId() { return accountId; }
        public void Logout() { accountId = null; }
        public void Dispose() { }
    }
}
