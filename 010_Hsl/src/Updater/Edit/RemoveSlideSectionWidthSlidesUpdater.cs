using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[34189]
    /// 구역 및 슬라이드 제거
    /// </summary>
    class RemoveSlideSectionWidthSlidesUpdater : HslUpdater
    {
    }
}
