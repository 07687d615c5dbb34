using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30664]
    /// 텍스트 오른쪽,왼쪽 정렬
    /// </summary>
    class AlignTextShareUpdater : HslUpdater
    {

    }
}
