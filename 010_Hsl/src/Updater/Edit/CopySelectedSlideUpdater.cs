using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[43002]
    /// 슬라이드 복제
    /// </summary>
    class CopySelectedSlideUpdater : HslUpdater
    {
    }
}
