// Stand-in for the vendor framework's HncSpaceConfigUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class HncSpaceConfigUtil
    {
        public static bool IsLoggedIn { get; private set; }
        public static void DownloadConfigs(Hnc.Controls.Engine engine) { }
        public static void Logout(Hnc.Controls.Engine engine) { IsLoggedIn = false; }
    }
}
