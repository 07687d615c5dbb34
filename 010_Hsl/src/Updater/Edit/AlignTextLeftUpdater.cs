using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30660]
    /// 텍스트 왼쪽 정렬
    /// </summary>
    class AlignTextLeftUpdater : HslUpdater
    {

    }
}
