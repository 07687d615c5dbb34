// Stand-in for the vendor framework's DramezaAssetInfoManager.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public static class DramezaAssetInfoManager
    {
        public static string OldIniFilePath { get; set; }
        public static bool IsExistOldIniFile() { return !string.IsNullOrEmpty(OldIniFilePath) && System.IO.File.Exists(OldIniFilePath); }
        public static void UpdateOldAssetFileInfo(Hnc.Controls.Engine engine) { }
        // Downloaded assets are listed by the asset service, which is absent here.
        public static System.Collections.Generic.List<AssetFileInfo> GetAssetFileInfo(string assetType) { return new System.Collections.Generic.List<AssetFileInfo>(); }
    }
}
