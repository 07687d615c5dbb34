using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[34134]
    /// 10% 확대/축소
    /// </summary>
    class TenPercentZoomUpdater : HslUpdater
    {
    }
}
