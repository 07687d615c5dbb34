using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[43001]
    /// 레이아웃 슬라이드를 변경
    /// </summary>
    class OtherLayoutUpdater : HslUpdater
    {
    }
}
