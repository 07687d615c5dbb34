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
    }
}
