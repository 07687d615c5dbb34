using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[92505]
    /// 좁은 칸 입력
    /// </summary>
    class NarrowSpaceUpdater : HslUpdater
    {
    }
}
