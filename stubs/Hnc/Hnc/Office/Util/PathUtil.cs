// Stand-in for the vendor framework's PathUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class PathUtil
    {
        public static bool IsWebPath(string path) { return path != null && (path.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || path.StartsWith("https://", StringComparison.OrdinalIgnoreCase)); }
        // The full path of path, taken from the current folder when it is relative; ${HShow} is the program's folder,
        // ${SharedData} its shared data folder, ${UserData} and ${UserSharedData} the user's application data folder.
        public static string PathToAbsolute(string path)
        {
            if (string.IsNullOrEmpty(path) || IsWebPath(path))
                return path;
            string userData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            path = path.Replace("${HShow}", Hnc.Controls.Manager.PathManager.ExeDir.TrimEnd('\\', '/')).Replace("${SharedData}", Hnc.Controls.Manager.PathManager.SharedDataDir)
                .Replace("${UserSharedData}", userData).Replace("${UserData}", userData);
            return System.IO.Path.GetFullPath(path);
        }
        public static string GetTempGuidFileName(string extension) { return System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + "." + extension); }
        public static void Remove(string path) { if (System.IO.File.Exists(path)) System.IO.File.Delete(path); }
        // "name.ext" becomes "name (2).ext", "name (3).ext", ... until the name is free.
        public static string AddNumDuplicatedName(string path) { string dir = System.IO.Path.GetDirectoryName(path), name = System.IO.Path.GetFileNameWithoutExtension(path), ext = System.IO.Path.GetExtension(path); string result = path; for (int i = 2; System.IO.File.Exists(result); i++) result = System.IO.Path.Combine(dir, name + " (" + i + ")" + ext); return result; }
    }
}
