using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[34180]
    /// 구역 추가
    /// </summary>
    class SectionAddUpdater : HslUpdater
    {
    }
}
