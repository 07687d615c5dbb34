using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[50153]
    /// 글꼴 속성 삭제
    /// </summary>
    class DeleteFontPropertyUpdater : HslUpdater
    {
    }
}
