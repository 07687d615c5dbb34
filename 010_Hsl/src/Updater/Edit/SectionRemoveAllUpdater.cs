using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[34184]
    /// 모든 구역 제거
    /// </summary>
    class SectionRemoveAllUpdater : HslUpdater
    {
    }
}
