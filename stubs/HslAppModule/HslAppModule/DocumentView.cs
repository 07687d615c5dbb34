// Stand-in for the native engine module's DocumentView.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public static class DocumentView
    {
        public const int viewNormal = 1;
        public const int viewOutline = 2;
        public const int viewSlideNote = 3;
        public const int viewSlideSorter = 4;
        public const int viewMaster = 5;
        public const int viewNoteMaster = 6;
        public const int viewHandoutMaster = 7;
        public const int viewPrintPreview = 8;
        public const int viewOutlineNormal = 9;
        public const int viewPageNormal = 10;
        public const int viewThumbnailMaster = 11;
        public const int viewThumbnailNormal = 12;
    }
}
