using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40023]
    /// 이전 단계 숨김
    /// </summary>
    class OutlineFoldUpdater : HslUpdater
    {

    }
}
