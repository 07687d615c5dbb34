using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30661]
    /// 텍스트 오른쪽 정렬
    /// </summary>
    class AlignTextRightUpdater : HslUpdater
    {

    }
}
