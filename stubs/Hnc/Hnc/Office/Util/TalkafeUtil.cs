// Stand-in for the vendor framework's TalkafeUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class TalkafeUtil
    {
        public static void DeleteTempFile() { string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Talkafe"); if (System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true); }
        // The messenger is not installed here: its key is absent, and sending or installing does nothing.
        public static Hnc.Controls.Registry GetTalkafeRegistry() { return new Hnc.Controls.Registry(@"Software\Talkafe"); }
        public static void SendToTalkafe(Hnc.Controls.Engine engine, string filePath) { }
        public static void InstallTalkafe(Hnc.Controls.Engine engine) { }
    }
}
