// Stand-in for the vendor office utilities' InternalAddin: add-on content that ships separately; it counts as present when its file exists, and no download service answers here.
using System.IO;

namespace Hnc.Office.Util
{
    public static class InternalAddin
    {
        public static bool HncExistInternalAddin(string path) { return File.Exists(PathUtil.PathToAbsolute(path)); }
        public static bool HncDownloadInternalAddin(string nameId) { return false; }
    }
}
