using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30663]
    /// 텍스트 균등분산
    /// </summary>
    class AlignTextEvenUpdater : HslUpdater
    {

    }
}
