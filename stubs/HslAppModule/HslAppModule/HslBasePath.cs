// Stand-in for the native engine module's HslBasePath.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslBasePath
    {
        public static string GetFilePath(int basePath) { return AppDomain.CurrentDomain.BaseDirectory; }
        public enum BasePath { eEtc }
        public static string HslMakePathTemp(string prefix, int index, string extension) { return System.IO.Path.Combine(System.IO.Path.GetTempPath(), prefix + System.Guid.NewGuid().ToString("N") + extension); }
        public static string GetIconFilePath(int basePath, int resourceId) { return System.IO.Path.Combine(GetFilePath(basePath), resourceId.ToString()); }
    }
}
