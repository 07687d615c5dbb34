using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[92506]
    /// 넓은 칸 입력
    /// </summary>
    class WideSpaceUpdater : HslUpdater
    {
    }
}
