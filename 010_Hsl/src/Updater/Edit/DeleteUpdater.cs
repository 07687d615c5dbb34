using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[42003]
    /// 개체/슬라이드 삭제
    /// </summary>
    class DeleteUpdater : HslUpdater
    {
    }
}
