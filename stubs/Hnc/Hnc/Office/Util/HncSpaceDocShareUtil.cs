// Stand-in for the vendor office utilities' HncSpaceDocShareUtil: saving to and sharing from the cloud space; the cloud service is absent, so it is not usable.
using Hnc.Controls;

namespace Hnc.Office.Util
{
    public static class HncSpaceDocShareUtil
    {
        public static bool IsUsable() { return false; }
        public static bool IsExistHncSpace(string path, out string drmId) { drmId = null; return false; }
        public static bool DocSave(Engine engine, string path) { return false; }
        public static bool DocShare(Engine engine, string drmId, out string url) { url = null; return false; }
    }
}
