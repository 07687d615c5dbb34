using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[43013]
    /// 슬라이드추가
    /// </summary>
    class InsertSlideUpdater : HslUpdater
    {
    }
}
