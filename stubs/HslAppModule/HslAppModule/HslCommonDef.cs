// Stand-in for the native engine module's HslCommonDef.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public static class HslCommonDef
    {
        public const int HSL_FRAMEVIEWTYPE_EDITOR = 0;
        public const int HSL_FRAMEVIEWTYPE_THUMB = 1;
        public const int HSL_FRAMEVIEWTYPE_NOTES = 2;
        public const int HSL_FRAMEVIEWTYPE_OUTLINE = 3;
    }
}
