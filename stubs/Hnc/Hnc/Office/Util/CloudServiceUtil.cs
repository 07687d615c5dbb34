// Stand-in for the vendor office utilities' CloudServiceUtil: network check and cloud sign-in (the sign-in service is absent, so sign-in does not happen).
using HslAppModule;
using System.Net.NetworkInformation;
using Hnc.Controls;
using HncOfficeModule;

namespace Hnc.Office.Util
{
    public static class CloudServiceUtil
    {
        public static bool CheckInternetConnected(Engine engine, HncCloudServiceUtilProxy cloudUtil) { return NetworkInterface.GetIsNetworkAvailable(); }
        public static bool SignInCloudService(Engine engine, CloudServiceType serviceType) { return false; }
    }
}
