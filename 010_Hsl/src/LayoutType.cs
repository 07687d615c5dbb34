using HslAppModule;
using Hsl.Define;

namespace Hsl
{
    /// <summary>
    /// Layout kinds as the layout manager reports its active layout (the document view ids).
    /// </summary>
    public static class LayoutType
    {
        public const int kLayout_Normal = DocumentView.viewNormal;
        public const int kLayout_Outline = DocumentView.viewOutline;
        public const int kLayout_Notes = DocumentView.viewSlideNote;
        public const int SlideMaster = DocumentView.viewMaster;
        public const int NoteMaster = DocumentView.viewNoteMaster;
        public const int HandoutMaster = DocumentView.viewHandoutMaster;
        public const int kLayout_SlideShow = (int)HslDef.HslActionID.Action_LayoutIndex_Slideshow;
        public const int kLayout_Browse = 101;
        public const int kLayout_Reading = 102;
    }
}
