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
        public System.IntPtr GetHeaderFooterThumbnail(int activeIndex, int width, int height, bool isHeader, bool isFooter, bool isSlideNum, bool isDateTime) { return System.IntPtr.Zero; }
        public bool GetFontPage(System.IntPtr hdc, int width, int height, string englishText, string koreanText, string typefaceMinor, string typefaceMajor, float fontSize, uint fontColor, uint underlineColor, bool bold, bool italic, bool superscript, bool subscript, bool shadow, bool emboss, bool strikeout, bool doubleStrikeout, int smallCaps, bool normalizeHeight, int underlineType) { return false; }

        public bool ContainsBackgroundImage() { return default(bool); }
        public int GetPictureEffectPresetIndex(object p0) { return default(int); }
        public bool GetPictureEffectPresetItemInfo(ref int p0, ref int p1, ref string p2, object p3) { return default(bool); }
        public System.IntPtr GetBulletImagePtr(int width, int height) { return System.IntPtr.Zero; }
    }
}
