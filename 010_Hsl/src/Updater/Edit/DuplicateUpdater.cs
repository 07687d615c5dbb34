using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40090]
    /// 선택한 클립보드를 복제.
    /// </summary>
    class DuplicateUpdater : HslUpdater
    {

    }
}
