// Stand-in for the native engine module's HslEnableUtilHelper.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public static class HslEnableUtilHelper
    {
        public static bool ContainsTextObjectShape(HslFrameProxy frameProxy) { return false; }
        public static bool ContainsGroupShape(HslFrameProxy frameProxy) { return false; }
        public static bool ContainsTable(HslFrameProxy frameProxy) { return false; }

        public static bool IsOnePictureSelected(object p0) { return default(bool); }
        public static bool IsWebVideoSelected(object p0) { return default(bool); }
        public static bool IsFlashSelected(object p0) { return default(bool); }
        public static bool IsSelectedTables(object p0) { return default(bool); }
        public static bool IsEnableBackgroundBrush(object p0) { return default(bool); }
        public static bool IsSelectedPictures(object p0) { return default(bool); }
    }
}
