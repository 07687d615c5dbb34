using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId 30662
    /// 텍스트 가운데 정렬
    /// </summary>
    class AlignTextCenterUpdater : HslUpdater
    {

    }
}
