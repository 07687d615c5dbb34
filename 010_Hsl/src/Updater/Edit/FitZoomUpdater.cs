using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[34142]
    /// 확대/축소 창에 맞춤
    /// </summary>
    class FitZoomUpdater : HslUpdater
    {
    }
}
