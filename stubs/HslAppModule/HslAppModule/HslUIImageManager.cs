// Stand-in for the native engine module's HslUIImageManager.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslUIImageManager
    {
        public IntPtr GetDrawItem(int ctrlID, int groupIndex, int itemIndex, int imageWidth, int imageHeight, float scale, int etcInfo) { return IntPtr.Zero; }
        public string GetOwnerDrawItemCaption(int ctrlID, int groupIndex, int itemIndex) { return default(string); }
        public IntPtr GetPageThumbnail(int pageIndex, int orgImageWidth, int orgImageHeight, bool arg3) { return default(IntPtr); }
        public bool IsResetOwnerDraw(int ctrlID, int groupIndex, int itemIndex, int imageWidth, int imageHeight) { return default(bool); }
    }
}
