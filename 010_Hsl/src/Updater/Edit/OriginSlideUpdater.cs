using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[43028]
    /// 원본 서식 사용 슬라이드 이동
    /// </summary>
    class OriginSlideUpdater : HslUpdater
    {
    }
}
