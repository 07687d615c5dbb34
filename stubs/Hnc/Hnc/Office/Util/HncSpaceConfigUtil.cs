// Stand-in for the vendor framework's HncSpaceConfigUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class HncSpaceConfigUtil
    {
        public static bool IsLoggedIn { get; private set; }
        public static bool DownloadConfigs(Hnc.Controls.Engine engine) { return false; }
        public static void Logout(Hnc.Controls.Engine engine) { IsLoggedIn = false; }
        // The cloud space is absent, so there is no config manager to reset or upload to.
        public static bool HasHncSpaceConfigManager(Hnc.Controls.Engine engine) { return false; }
        public static bool ResetConfigs(Hnc.Controls.Engine engine) { return false; }
        public static bool UploadConfigs(Hnc.Controls.Engine engine) { return false; }
    }
}
