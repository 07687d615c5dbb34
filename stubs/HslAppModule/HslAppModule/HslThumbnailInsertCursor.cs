// Stand-in for the native engine module's HslThumbnailInsertCursor.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslThumbnailInsertCursor
    {
        public void Dispose() { }
        public int GetGroupIndex() { return -1; }
        public int GetItemIndex() { return -1; }
        public bool IsValid() { return false; }
    }
}
